/*
 * Adapts one company address row to AddressEntity.IData: each address property reads and writes
 * straight through to the CompanyAddressEntityPro, while saving and deleting go through the entity
 * accessor the persister holds. Whether the address counts as modified comes from the owning
 * business object rather than from the entity, and Handle and ModifiedProperties always return
 * null.
 */
namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    using System.Collections.Generic;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;
    using Tallatix.BusinessComponents.Administration.Objects;
    using Tallatix.BusinessComponents.Core.Objects;
    using Tallatix.BusinessComponents.Administration.Objects.Pro;

    public class CompanyAddressPersisterPro : ChangeInfoPersister, AddressEntity.IData
    {
        private CompanyAddressEntityPro _entityPro;
        private EntityAccessor<CompanyAddressEntityPro> _accessorEntityPro;

        /// <summary>
        /// Id 0 makes a new address; another id loads that row.
        /// </summary>
        public CompanyAddressPersisterPro(int id)
            : this(new EntityAccessor<CompanyAddressEntityPro>(), null)
        {
            _entityPro = LoadOrCreate(_accessorEntityPro, CompanyAddressEntityPro.Fields.Id, id);
        }

        /// <summary>
        /// The accessor passed here is the one ShallowSave and ShallowDelete use later; the int
        /// constructor passes a null entity and fills it right after.
        /// </summary>
        public CompanyAddressPersisterPro(EntityAccessor<CompanyAddressEntityPro> accessor, CompanyAddressEntityPro entity)
        {
            _accessorEntityPro = accessor;
            _entityPro = entity;
        }

        public CompanyAddressEntityPro CompanyAddressEntityPro
        {
            get { return _entityPro; }
        }

        public override void ShallowSave()
        {
            // Tells Save whether the entity is still new, judged by Id 0 at the time of the call,
            // so an address built from id 0 counts as new until its Id is set.
            Save(_accessorEntityPro, _entityPro, _entityPro.Id == 0);
        }

        public override void ShallowDelete()
        {
            _accessorEntityPro.Delete(_entityPro);
        }

        public IEntityHandle Handle
        {
            get { return null; }
        }

        public bool IsModified
        {
            // Reads the owning object's shallow dirty flag; OwningObject must be a
            // BusinessObjectBase, or the cast throws.
            get { return ((BusinessObjectBase)OwningObject).IsShallowDirty; }
        }

        public IList<string> ModifiedProperties
        {
            get { return null; }
        }

        public string Street
        {
            get { return _entityPro.Street; }
            // Setters write to the entity only; ShallowSave is what hands the entity to Save.
            set { _entityPro.Street = value; }
        }

        public string StreetNumber
        {
            get { return _entityPro.StreetNumber; }
            set { _entityPro.StreetNumber = value; }
        }

        public string PostalCode
        {
            get { return _entityPro.PostalCode; }
            set { _entityPro.PostalCode = value; }
        }

        public string City
        {
            get { return _entityPro.City; }
            set { _entityPro.City = value; }
        }

        public int FederalState
        {
            get { return _entityPro.FederalState; }
            set { _entityPro.FederalState = value; }
        }

        public int Country
        {
            get { return _entityPro.Country; }
            set { _entityPro.Country = value; }
        }

        public string AddressSupplement
        {
            get { return _entityPro.AddressSupplement; }
            set { _entityPro.AddressSupplement = value; }
        }
    }
}
