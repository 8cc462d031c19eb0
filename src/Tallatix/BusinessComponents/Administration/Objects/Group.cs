using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IGroup
    {
        int Id { get; }
        int FatherId { get; set; }
        string Name { get; set; }
    }

    public interface IGroupCollection : IEnumerable<IGroup>
    {
    }

    /// <summary>
    /// A group of employees; FatherId is the group above it, 0 for a root group.
    /// </summary>
    public class Group : BusinessObjectBase, IGroup
    {
        private readonly DefaultPersister<GroupEntity> _persister;

        public Group(SessionInstance session, DefaultPersister<GroupEntity> persister)
            : base(session, persister)
        {
            _persister = persister;
        }

        public int Id
        {
            get { return _persister.Entity.Id; }
        }

        public int FatherId
        {
            get { return _persister.Entity.FatherId; }
            set { _persister.Entity.FatherId = value; SetDirty(true); }
        }

        public string Name
        {
            get { return _persister.Entity.Name; }
            set { _persister.Entity.Name = value; SetDirty(true); }
        }
    }

    public class GroupCollection : Collection<IGroup>, IGroupCollection
    {
        public GroupCollection(ICompanyManager manager)
        {
        }
    }

    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class GroupEntity : IEntity, IEntityDataHandler
    {
        private IData _data;
        private IEntityContext _context;
        private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private GroupEntity(IEntityContext context)
        {
            _context = context;
        }

        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        IEntityContext IEntity.Context
        {
            get { return _context; }
        }

        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return _relatedEntitiesCache; }
        }

        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public int FatherId
        {
            get { return _data.FatherId; }
            set { _data.FatherId = value; }
        }

        public string Name
        {
            get { return _data.Name; }
            set { _data.Name = value; }
        }

        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
            int FatherId { get; set; }
            string Name { get; set; }
        }
    }
}
