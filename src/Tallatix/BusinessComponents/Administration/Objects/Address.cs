/*
 * Defines the editable address of a company or a tax office. Address keeps no fields of its own:
 * each property reads and writes the persister, viewed as AddressEntity.IData. Every setter also
 * marks the object dirty so that a later save writes it.
 */
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IAddress
    {
        string Street { get; set; }
        string StreetNumber { get; set; }
        string PostalCode { get; set; }
        string City { get; set; }
        int FederalState { get; set; }
        int Country { get; set; }
        string AddressSupplement { get; set; }
    }

    public class Address : BusinessObjectBase, IAddress
    {
        public Address(SessionInstance session, Persister persister)
            : base(session, persister)
        {
        }

        /// <summary>
        /// The persister passed to the constructor must implement AddressEntity.IData. Otherwise
        /// the first property access throws InvalidCastException.
        /// </summary>
        private AddressEntity.IData Data
        {
            get { return (AddressEntity.IData)Persister; }
        }

        public string Street
        {
            get { return Data.Street; }
            // The object is marked dirty on every set, even when the value does not change.
            set { Data.Street = value; SetDirty(true); }
        }

        public string StreetNumber
        {
            get { return Data.StreetNumber; }
            set { Data.StreetNumber = value; SetDirty(true); }
        }

        public string PostalCode
        {
            get { return Data.PostalCode; }
            set { Data.PostalCode = value; SetDirty(true); }
        }

        public string City
        {
            get { return Data.City; }
            set { Data.City = value; SetDirty(true); }
        }

        public int FederalState
        {
            get { return Data.FederalState; }
            set { Data.FederalState = value; SetDirty(true); }
        }

        public int Country
        {
            get { return Data.Country; }
            set { Data.Country = value; SetDirty(true); }
        }

        public string AddressSupplement
        {
            get { return Data.AddressSupplement; }
            set { Data.AddressSupplement = value; SetDirty(true); }
        }

        /// <summary>
        /// The copy goes through the public setters, so it marks this address dirty. All seven
        /// fields are copied, including FederalState and AddressSupplement.
        /// </summary>
        internal void CopyFrom(IAddress source)
        {
            Street = source.Street;
            StreetNumber = source.StreetNumber;
            PostalCode = source.PostalCode;
            City = source.City;
            FederalState = source.FederalState;
            Country = source.Country;
            AddressSupplement = source.AddressSupplement;
        }
    }

    public static class AddressEntity
    {
        /// <summary>
        /// Holds the stored columns that the Address properties read and write one to one.
        /// </summary>
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            string Street { get; set; }
            string StreetNumber { get; set; }
            string PostalCode { get; set; }
            string City { get; set; }
            int FederalState { get; set; }
            int Country { get; set; }
            string AddressSupplement { get; set; }
        }
    }
}
