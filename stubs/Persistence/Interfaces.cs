// Stand-in for the persistence framework Valvavel.Core.Persistence (not the real product): the
// interfaces that the generated entities implement or name, with only the members they use.
using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence.Runtime;

namespace Valvavel.Core.Persistence
{
    public interface IEntityData
    {
    }

    public interface IEntityHandle
    {
    }

    public interface IEntityHandleProvider
    {
        IEntityHandle Handle { get; }
    }

    public interface IModifiedFlagProvider
    {
        bool IsModified { get; }
        IList<string> ModifiedProperties { get; }
    }

    public interface IEntityDataHandler
    {
        IEntityData Data { get; set; }
    }

    public interface IRelationInfo
    {
    }

    public interface IRelatedEntityCollection
    {
    }

    public interface IEntity
    {
        IEntityContext Context { get; }
        Dictionary<IRelationInfo, IRelatedEntityCollection> RelatedEntitiesCache { get; }
    }

    public interface IFieldInfo
    {
        string Name { get; }
    }

    public class FieldInfo : IFieldInfo
    {
        public FieldInfo(Type entityType, string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface IEntityManager<T>
    {
    }

    public interface IEntityManagerFactory
    {
        IEntityManager<T> GetManager<T>(IEntityContext context);
    }

    public interface IEntityContext : IDisposable
    {
        IDatabaseProvider GetProviderInstance(string name);
        void SetProviderInstance(IDatabaseProvider provider);
    }

    /// <summary>
    /// Names the provider ("Global" or "Company") whose database holds an entity; "Company" when absent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EntityProviderAttribute : Attribute
    {
        public EntityProviderAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class EntityDeleteException : Exception
    {
        public EntityDeleteException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

namespace Valvavel.Core.Persistence.Runtime
{
    public interface IDatabaseProvider : ICloneable, IDisposable
    {
        string Name { get; }
    }

    public interface IContextManager
    {
        IEntityContext GetContext(string name);
        IEntityContext CloneContext(string name);
    }

    public sealed class PersistenceKernel
    {
        public static readonly PersistenceKernel Instance = new PersistenceKernel();

        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public T GetService<T>()
        {
            object service;
            _services.TryGetValue(typeof(T), out service);
            return (T)service;
        }

        /// <summary>
        /// The host's part points the persistence at a data folder and at the folder of the schema
        /// files ("Global.sql", "Company.sql"); a missing database is made from its schema.
        /// </summary>
        public void Configure(string dataFolder, string schemaFolder)
        {
            _services[typeof(IContextManager)] = new ContextManager(dataFolder, schemaFolder);
        }
    }
}
