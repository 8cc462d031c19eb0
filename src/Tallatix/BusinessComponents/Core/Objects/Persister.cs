using System;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Stores the data of the business object that owns it.
    /// </summary>
    public abstract class Persister : IDisposable
    {
        public BusinessObjectBase OwningObject { get; set; }

        public virtual void ShallowSave()
        {
        }

        public virtual void ShallowDelete()
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ManagedCleanup();
            }
            UnmanagedCleanup();
        }

        protected virtual void ManagedCleanup()
        {
        }

        protected virtual void UnmanagedCleanup()
        {
        }
    }

    /// <summary>
    /// A persister whose entity records who created and last modified it, and when.
    /// </summary>
    public abstract class ChangeInfoPersister : Persister
    {
        /// <summary>
        /// Id 0 makes a new entity; another id loads the row with that id.
        /// </summary>
        protected static T LoadOrCreate<T>(EntityAccessor<T> accessor, IFieldInfo idField, int id)
            where T : class, IEntityDataHandler
        {
            if (id == 0)
            {
                return accessor.Create();
            }

            EntityQuery query = new EntityQuery();
            query.WherePhrase.Terms.AddCompare(idField, CompareOperator.Equal, id);
            return accessor.LoadEntity(query);
        }

        /// <summary>
        /// Fills the change info (created only when new) with now and the session's user, then saves.
        /// </summary>
        protected static void Save<T>(EntityAccessor<T> accessor, T entity, bool isNew)
            where T : ChangeInfoEntity, IEntityDataHandler
        {
            User user = SessionInstance.Instance.User;
            string userName = user == null ? null : user.Name;

            if (isNew)
            {
                entity.CreatedOn = DateTime.Now;
                entity.CreatedBy = userName;
            }
            entity.ModifiedOn = DateTime.Now;
            entity.ModifiedBy = userName;

            accessor.Save(entity);
        }
    }

    /// <summary>
    /// Saves and deletes one entity as it is.
    /// </summary>
    public class DefaultPersister<T> : Persister where T : class, IEntityDataHandler
    {
        private readonly EntityAccessor<T> _accessor = new EntityAccessor<T>();

        public DefaultPersister()
        {
            Entity = _accessor.Create();
        }

        public DefaultPersister(T entity)
        {
            Entity = entity;
        }

        public T Entity { get; private set; }

        public override void ShallowSave()
        {
            _accessor.Save(Entity);
        }

        public override void ShallowDelete()
        {
            _accessor.Delete(Entity);
        }
    }

    public abstract class ChangeInfoEntity
    {
        public abstract DateTime CreatedOn { get; set; }
        public abstract string CreatedBy { get; set; }
        public abstract DateTime ModifiedOn { get; set; }
        public abstract string ModifiedBy { get; set; }
    }
}
