/*
 * Presents a company's tax info as TaxInfoEntity.IData without holding any data of its own. Each
 * property is forwarded to one of three Pro entities. VatId reads and writes the company entity,
 * and VatTaxNumber and WageTaxNumber read and write CompanyTaxNumber on the matching tax office
 * entity. ShallowSave writes no row itself; it flags the owning object's parent and both tax
 * office owners as dirty. Disposing this object also disposes both tax office persisters it was
 * given.
 */
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    /// <summary>
    /// PersistObject for <see cref="CompanyEntityPro"/>-Anteil from <see cref="TaxInfo"/>
    /// </summary>
    public class TaxInfoPersisterPro : Persister, TaxInfoEntity.IData
    {
        #region fields

        /// <summary>
        /// Taken from the company persister at construction; VatId reads and writes this entity.
        /// </summary>
        private CompanyEntityPro _companyEntityPro;

        /// <summary>
        /// May be null when the constructor received null, which Dispose checks for.
        /// </summary>
        private TaxOfficePersisterPro _vatTaxOfficePersisterPro;
        private TaxOfficePersisterPro _wageTaxOfficePersisterPro;

        /// <summary>
        /// Entities read through by the tax number properties; each is null when its persister was
        /// null.
        /// </summary>
        private TaxOfficeEntityPro _vatTaxOfficeEntityPro;
        private TaxOfficeEntityPro _wageTaxOfficeEntityPro;

        #endregion fields

        /// <summary>
        /// Takes the company's entity and those of both tax offices; either office may be missing.
        /// </summary>
        public TaxInfoPersisterPro(CompanyPersisterPro companyPersister, TaxOfficePersisterPro vatTaxOfficePersister,
            TaxOfficePersisterPro wageTaxOfficePersister)
        {
            // companyPersister is dereferenced without a check, so it must not be null.
            _companyEntityPro = companyPersister.CompanyEntityPro;
            _vatTaxOfficePersisterPro = vatTaxOfficePersister;
            _wageTaxOfficePersisterPro = wageTaxOfficePersister;
            _vatTaxOfficeEntityPro = vatTaxOfficePersister == null ? null : vatTaxOfficePersister.TaxOfficeEntityPro;
            _wageTaxOfficeEntityPro = wageTaxOfficePersister == null ? null : wageTaxOfficePersister.TaxOfficeEntityPro;
        }

        #region methods

        public override void ShallowSave()
        {
            // Only dirty flags are set here; the entities themselves live in the parent and the
            // tax office persisters.
            OwningObject.Parent.SetDirty(true);
            _vatTaxOfficePersisterPro.OwningObject.SetDirty(true);
            _wageTaxOfficePersisterPro.OwningObject.SetDirty(true);
            OwningObject.Parent.SetDirty(true);
        }


        /// <summary>
        /// Steuerbehoerde Umsatzsteuer
        /// </summary>
        public TaxOfficePersisterPro VatTaxOfficePersisterPro
        {
            get { return _vatTaxOfficePersisterPro; }
        }

        /// <summary>
        /// Steuerbehoerde Lohnsteuer
        /// </summary>
        public TaxOfficePersisterPro WageTaxOfficePersisterPro
        {
            get { return _wageTaxOfficePersisterPro; }
        }

        /// <summary>
        /// The base disposal runs first; then each tax office persister that is present is disposed
        /// as well, since this object holds them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_vatTaxOfficePersisterPro != null)
            {
                _vatTaxOfficePersisterPro.Dispose();
            }
            if (_wageTaxOfficePersisterPro != null)
            {
                _wageTaxOfficePersisterPro.Dispose();
            }
        }


        #endregion methods

        #region from TaxInfoEntity.IData

        /// <summary>
        /// No entity handle of its own, so null is returned.
        /// </summary>
        public IEntityHandle Handle
        {
            get { return null; }
        }
        /// <summary>
        /// Change tracking is delegated to the owning object's shallow dirty flag.
        /// </summary>
        public bool IsModified
        {
            get { return OwningObject.IsShallowDirty; }
        }
        /// <summary>
        /// No per-property change list is kept, so null is returned.
        /// </summary>
        public System.Collections.Generic.IList<string> ModifiedProperties
        {
            get { return null; }
        }

        public string VatTaxNumber
        {
            // The VAT number is stored on the VAT tax office entity, not on the company entity.
            get { return _vatTaxOfficeEntityPro.CompanyTaxNumber; }
            set { _vatTaxOfficeEntityPro.CompanyTaxNumber = value; }
        }

        public string WageTaxNumber
        {
            // The wage tax number is stored on the wage tax office entity.
            get { return _wageTaxOfficeEntityPro.CompanyTaxNumber; }
            set { _wageTaxOfficeEntityPro.CompanyTaxNumber = value; }
        }

        public string VatId
        {
            // The VAT ID is the one value kept on the company entity.
            get { return _companyEntityPro.VatId; }
            set { _companyEntityPro.VatId = value; }
        }

        #endregion from TaxInfoEntity.IData
    }
}
