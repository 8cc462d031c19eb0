/*
 * Exposes one TaxOfficeAddressEntityPro as AddressEntity.IData, forwarding each address property
 * straight to the entity. The id constructor gets the entity through LoadOrCreate with a fresh
 * EntityAccessor. The second constructor takes an accessor and entity supplied by the caller.
 * ShallowSave and ShallowDelete act on that same entity through the same accessor.
 */
using System;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    /// <summary>
    /// Persist Object for <see cref="TaxOfficeAddressEntityPro"/>
    /// </summary>
    public class TaxOfficeAddressPersisterPro : ChangeInfoPersister, AddressEntity.IData
    {
        #region fields

        /// <summary>
        /// Every address property reads and writes this entity, and it is what gets saved or
        /// deleted.
        /// </summary>
        private TaxOfficeAddressEntityPro _entityPro;
        /// <summary>
        /// A single accessor is used to load, save and delete the entity.
        /// </summary>
        private EntityAccessor<TaxOfficeAddressEntityPro> _accessorEntityPro;

        #endregion fields

        /// <summary>
        /// Id 0 makes a new address; another id loads that row.
        /// </summary>
        public TaxOfficeAddressPersisterPro(int id)
            : this(new EntityAccessor<TaxOfficeAddressEntityPro>(), null)
        {
            // The chained constructor leaves the entity null; this line replaces it with the
            // loaded or newly created one.
            _entityPro = LoadOrCreate(_accessorEntityPro, TaxOfficeAddressEntityPro.Fields.Id, id);
        }

        public TaxOfficeAddressPersisterPro(EntityAccessor<TaxOfficeAddressEntityPro> accessor, TaxOfficeAddressEntityPro entity)
        {
            _accessorEntityPro = accessor;
            _entityPro = entity;
        }

        #region properties

        /// <summary>
        /// Gets the tax office address entity
        /// </summary>
        public TaxOfficeAddressEntityPro TaxOfficeAddressEntityPro
        {
            get { return _entityPro; }
        }
        #endregion properties

        #region methods

        public override void ShallowSave()
        {
            // The third argument is true only while Id is still 0, the value a newly created
            // entity carries.
            Save(_accessorEntityPro, _entityPro, _entityPro.Id == 0);
        }

        public override void ShallowDelete()
        {
            // Only this address row is removed.
            _accessorEntityPro.Delete(_entityPro);
        }

        #endregion methods

        #region from AddressEntity.IData

        public IEntityHandle Handle
        {
            get { return null; }
        }

        public bool IsModified
        {
            // Change tracking is delegated to the owning object's shallow dirty flag.
            get { return OwningObject.IsShallowDirty; }
        }

        public System.Collections.Generic.IList<string> ModifiedProperties
        {
            // No per-property change list is kept, so null is returned.
            get { return null; }
        }

        /// <summary>
        /// Only address fields are mapped; TaxOfficeId and AddressType are not reachable through
        /// this interface and stay as loaded or as set on the entity.
        /// </summary>
        public string Street
        {
            get { return _entityPro.Street; }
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


        #endregion from AddressEntity.IData
    }
}
