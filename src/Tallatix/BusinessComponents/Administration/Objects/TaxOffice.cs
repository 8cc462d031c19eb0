/*
 * Holds one tax office's name, number, telephone, e-mail and wage tax registration period, read
 * and written on the persister seen as TaxOfficeEntity.IData, with every setter marking the object
 * dirty. Its address is fetched from the company manager on first read and becomes a child that,
 * keeping the default SaveBeforeParent, is saved before the office itself. DeepCopyFrom copies
 * another office's values through these setters and copies its address too.
 */
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ITaxOffice
    {
        int Id { get; }
        string Name { get; set; }
        int Number { get; set; }
        string Telephone { get; set; }
        string EMail { get; set; }
        int WageTaxRegistrationPeriod { get; set; }
        IAddress Address { get; }
    }

    public class TaxOffice : BusinessObjectBase, ITaxOffice
    {
        private readonly ICompanyManager _manager;
        private Address _address;

        public TaxOffice(SessionInstance session, Persister persister, ICompanyManager manager)
            : base(session, persister)
        {
            _manager = manager;
        }

        private TaxOfficeEntity.IData Data
        {
            get { return (TaxOfficeEntity.IData)Persister; }
        }

        /// <summary>
        /// Read-only here, so callers and DeepCopyFrom cannot change which row this office is.
        /// </summary>
        public int Id
        {
            get { return Data.Id; }
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; SetDirty(true); }
        }

        public int Number
        {
            get { return Data.Number; }
            set { Data.Number = value; SetDirty(true); }
        }

        public string Telephone
        {
            get { return Data.Telephone; }
            set { Data.Telephone = value; SetDirty(true); }
        }

        public string EMail
        {
            get { return Data.EMail; }
            set { Data.EMail = value; SetDirty(true); }
        }

        public int WageTaxRegistrationPeriod
        {
            get { return Data.WageTaxRegistrationPeriod; }
            set { Data.WageTaxRegistrationPeriod = value; SetDirty(true); }
        }

        public IAddress Address
        {
            // Fetched once and cached; AddChild makes it a child, so this office's Save also saves
            // the address, before the office's own row.
            get { return _address ?? (_address = AddChild((Address)_manager.GetAddress(this))); }
        }

        /// <summary>
        /// Copies the data and the address of another tax office into this one, which keeps its own row.
        /// </summary>
        public void DeepCopyFrom(ITaxOffice source)
        {
            // Goes through the setters, so this office turns dirty and its next Save updates its
            // row; Id is left alone.
            Name = source.Name;
            Number = source.Number;
            Telephone = source.Telephone;
            EMail = source.EMail;
            WageTaxRegistrationPeriod = source.WageTaxRegistrationPeriod;
            ((Address)Address).CopyFrom(source.Address);
        }
    }

    public static class TaxOfficeEntity
    {
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
            string Name { get; set; }
            int Number { get; set; }
            string Telephone { get; set; }
            string EMail { get; set; }
            int WageTaxRegistrationPeriod { get; set; }
        }
    }
}
