/*
 * Holds a company's VAT and wage tax numbers and VAT id, and gives access to its two tax offices.
 * The three text values are read and written on the persister, seen as TaxInfoEntity.IData, and
 * each write sets the object dirty. The offices come from the company manager on first use and
 * become children that save after this object, so a Save writes the tax info row first and then
 * each office. Setting an office goes to the manager, with the office type that picks which one.
 */
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// Tells the manager which office is meant: VatTaxOffice uses FinancialOffice and WageTaxOffice
    /// uses WageTaxOffice.
    /// </summary>
    public enum TaxOfficeType
    {
        FinancialOffice = 1,
        WageTaxOffice = 2
    }

    public interface ITaxInfo
    {
        string VatTaxNumber { get; set; }
        string WageTaxNumber { get; set; }
        string VatId { get; set; }
        ITaxOffice VatTaxOffice { get; set; }
        ITaxOffice WageTaxOffice { get; set; }
    }

    /// <summary>
    /// The company's tax numbers and its two tax offices, which are its children and save after it.
    /// </summary>
    public class TaxInfo : BusinessObjectBase, ITaxInfo
    {
        private readonly ICompanyManager _manager;
        private TaxOffice _vatTaxOffice;
        private TaxOffice _wageTaxOffice;

        public TaxInfo(SessionInstance session, Persister persister, ICompanyManager manager)
            : base(session, persister)
        {
            _manager = manager;
        }

        /// <summary>
        /// The persister itself, cast to the entity's data interface; the values stay there, so
        /// nothing is copied into this object.
        /// </summary>
        private TaxInfoEntity.IData Data
        {
            get { return (TaxInfoEntity.IData)Persister; }
        }

        public string VatTaxNumber
        {
            get { return Data.VatTaxNumber; }
            set { Data.VatTaxNumber = value; SetDirty(true); }
        }

        public string WageTaxNumber
        {
            get { return Data.WageTaxNumber; }
            set { Data.WageTaxNumber = value; SetDirty(true); }
        }

        public string VatId
        {
            get { return Data.VatId; }
            set { Data.VatId = value; SetDirty(true); }
        }

        public ITaxOffice VatTaxOffice
        {
            get { LoadTaxOffices(); return _vatTaxOffice; }
            set { _manager.SetTaxOffice(this, TaxOfficeType.FinancialOffice, value); }
        }

        public ITaxOffice WageTaxOffice
        {
            get { LoadTaxOffices(); return _wageTaxOffice; }
            set { _manager.SetTaxOffice(this, TaxOfficeType.WageTaxOffice, value); }
        }

        /// <summary>
        /// Fetches both tax offices once; they become children that save after the tax info.
        /// </summary>
        private void LoadTaxOffices()
        {
            // Both offices load together, so checking the VAT office alone tells whether the wage
            // office is loaded too.
            if (_vatTaxOffice == null)
            {
                _vatTaxOffice = GetTaxOffice(TaxOfficeType.FinancialOffice);
                _wageTaxOffice = GetTaxOffice(TaxOfficeType.WageTaxOffice);
            }
        }

        private TaxOffice GetTaxOffice(TaxOfficeType taxOfficeType)
        {
            TaxOffice taxOffice = AddChild((TaxOffice)_manager.GetTaxOffice(this, taxOfficeType));
            // Set after AddChild, so the office is saved in the second child pass of
            // BusinessObjectBase.Save, after the tax info's own row.
            taxOffice.SaveBeforeParent = false;
            return taxOffice;
        }

        /// <summary>
        /// Both tax offices exist before the persister marks them dirty for this pass.
        /// </summary>
        public override void Save()
        {
            // Loading here puts both offices in the child list even when no getter ran, so
            // base.Save reaches them.
            LoadTaxOffices();
            base.Save();
        }
    }

    public static class TaxInfoEntity
    {
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            string VatTaxNumber { get; set; }
            string WageTaxNumber { get; set; }
            string VatId { get; set; }
        }
    }
}
