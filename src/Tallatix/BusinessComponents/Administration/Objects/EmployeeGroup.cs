using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IEmployeeGroup
    {
        int Id { get; }
        string Name { get; set; }
    }

    public interface IEmployeeGroupCollection : IEnumerable<IEmployeeGroup>
    {
    }

    public class EmployeeGroup : BusinessObjectBase, IEmployeeGroup
    {
        private readonly DefaultPersister<EmployeeGroupEntity> _persister;

        public EmployeeGroup(SessionInstance session, DefaultPersister<EmployeeGroupEntity> persister)
            : base(session, persister)
        {
            _persister = persister;
        }

        public int Id
        {
            get { return _persister.Entity.Id; }
        }

        public string Name
        {
            get { return _persister.Entity.Name; }
            set { _persister.Entity.Name = value; SetDirty(true); }
        }
    }

    public class EmployeeGroupCollection : Collection<IEmployeeGroup>, IEmployeeGroupCollection
    {
        public EmployeeGroupCollection(ICompanyManager manager)
        {
        }
    }

    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeGroupEntity : IEntity, IEntityDataHandler
    {
        private IData _data;
        private IEntityContext _context;
        private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private EmployeeGroupEntity(IEntityContext context)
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

        public string Name
        {
            get { return _data.Name; }
            set { _data.Name = value; }
        }

        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
            string Name { get; set; }
        }
    }
}
