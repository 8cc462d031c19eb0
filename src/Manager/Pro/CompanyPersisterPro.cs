/*
 * Backs a Company with a CompanyEntityPro row and exposes Id, Name and Name2 through
 * CompanyEntity.IData, mapped straight onto that entity. The constructor loads the row or creates
 * a fresh entity. ShallowSave saves it as new while its Id is still 0, and ShallowDelete removes
 * it through the same accessor.
 */
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Pro;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    public class CompanyPersisterPro : Tallatix.BusinessComponents.Core.Objects.ChangeInfoPersister, CompanyEntity.IData
    {
        private CompanyEntityPro _entityPro;
        /// <summary>
        /// The same accessor is used for loading, saving and deleting this entity.
        /// </summary>
        private EntityAccessor<CompanyEntityPro> _accessorEntityPro;

        /// <summary>
        /// Id 0 makes a new company; another id loads that row.
        /// </summary>
        public CompanyPersisterPro(int id)
        {
            _accessorEntityPro = new EntityAccessor<CompanyEntityPro>();
            _entityPro = LoadOrCreate(_accessorEntityPro, CompanyEntityPro.Fields.Id, id);
        }

        #region Properties

        public CompanyEntityPro CompanyEntityPro
        {
            get
            {
                return this._entityPro;
            }
        }

        #endregion

        #region Save

        public override void ShallowSave()
        {
            // The third argument is true while the entity has no id yet, i.e. it has never been
            // stored.
            Save(_accessorEntityPro, _entityPro, _entityPro.Id == 0);
        }
        #endregion

        #region Delete

        public override void ShallowDelete()
        {
            _accessorEntityPro.Delete(this._entityPro);
        }
        #endregion


        #region IEntityData Member

        public IEntityHandle Handle
        {
            get
            {
                // Always returns null; no entity handle is exposed.
                return null;
            }
        }

        #endregion

        #region IModifiedFlagProvider Member

        public bool IsModified
        {
            get
            {
                // The modified flag comes from the owning object's shallow dirty state, not from
                // the entity.
                return OwningObject.IsShallowDirty;
            }
        }

        public IList<string> ModifiedProperties
        {
            get
            {
                // Not implemented
                return null;
            }
        }
        #endregion

        #region CompanyEntity.IData Member

        public int Id
        {
            get
            {
                return _entityPro.Id;
            }
            // Assigned values are discarded; Id always reflects the entity's stored id.
            set
            {
            }
        }

        public string Name
        {
            get
            {
                return _entityPro.Name;
            }
            set
            {
                _entityPro.Name = value;
            }
        }

        public string Name2
        {
            get
            {
                return _entityPro.Name2;
            }
            set
            {
                _entityPro.Name2 = value;
            }
        }
        #endregion


    }
}
