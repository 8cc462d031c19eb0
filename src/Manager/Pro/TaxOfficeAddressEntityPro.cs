using System;
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
	/// <summary>
	/// Gets or sets the TaxOfficeAddressEntityPro ChangeInfoEntity.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class TaxOfficeAddressEntityPro : ChangeInfoEntity, IEntity, IEntityDataHandler
	{
		#region Private members
		private TaxOfficeAddressEntityPro.IData _data;
		private IEntityContext _context;

		// Private constructor to prevent accidental instantiation
		private TaxOfficeAddressEntityPro() : this(null)
		{
		}

		#endregion

		#region Constructors
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		private TaxOfficeAddressEntityPro(IEntityContext context)
		{
			_context = context;
		}

		#endregion

		#region IEntityDataHandler implementation
		IEntityData IEntityDataHandler.Data
		{
			get { return _data; }
			set { _data = (TaxOfficeAddressEntityPro.IData)value; }
		}

		IEntityContext IEntity.Context
		{
			get { return _context; }
		}

		#endregion

		#region Public data access methods
		public IEntityHandle Handle
		{
			get { return ((IEntityHandleProvider)_data).Handle; }
		}

		/// <summary>
		/// Gets or sets the Id.
		/// </summary>
		public int Id {
			get { return _data.Id; }
			set { _data.Id = value; }
		}

		/// <summary>
		/// Gets or sets the TaxOfficeId.
		/// </summary>
		public int TaxOfficeId {
			get { return _data.TaxOfficeId; }
			set { _data.TaxOfficeId = value; }
		}

		/// <summary>
		/// Gets or sets the AddressType.
		/// </summary>
		public int AddressType {
			get { return _data.AddressType; }
			set { _data.AddressType = value; }
		}

		/// <summary>
		/// Gets or sets the Street.
		/// </summary>
		public string Street {
			get { return _data.Street; }
			set { _data.Street = value; }
		}

		/// <summary>
		/// Gets or sets the StreetNumber.
		/// </summary>
		public string StreetNumber {
			get { return _data.StreetNumber; }
			set { _data.StreetNumber = value; }
		}

		/// <summary>
		/// Gets or sets the PostalCode.
		/// </summary>
		public string PostalCode {
			get { return _data.PostalCode; }
			set { _data.PostalCode = value; }
		}

		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		public string City {
			get { return _data.City; }
			set { _data.City = value; }
		}

		/// <summary>
		/// Gets or sets the AddressSupplement.
		/// </summary>
		public string AddressSupplement {
			get { return _data.AddressSupplement; }
			set { _data.AddressSupplement = value; }
		}

		/// <summary>
		/// Gets or sets the FederalState.
		/// </summary>
		public int FederalState {
			get { return _data.FederalState; }
			set { _data.FederalState = value; }
		}

		/// <summary>
		/// Gets or sets the Country.
		/// </summary>
		public int Country {
			get { return _data.Country; }
			set { _data.Country = value; }
		}

		/// <summary>
		/// Gets or sets the Date and Time of the creation of the TaxOfficeAddressEntityPro
		/// </summary>
		public override DateTime CreatedOn {
			get { return _data.CreatedOn; }
			set { _data.CreatedOn = value; }
		}

		/// <summary>
		/// Gets or sets the User responsible for the creation of the TaxOfficeAddressEntityPro
		/// </summary>
		public override string CreatedBy {
			get { return _data.CreatedBy; }
			set { _data.CreatedBy = value; }
		}

		/// <summary>
		/// Gets or sets the Date and Time of the last modification of the TaxOfficeAddressEntityPro
		/// </summary>
		public override DateTime ModifiedOn {
			get { return _data.ModifiedOn; }
			set { _data.ModifiedOn = value; }
		}

		/// <summary>
		/// Gets or sets the User responsible for the last modification of the TaxOfficeAddressEntityPro
		/// </summary>
		public override string ModifiedBy {
			get { return _data.ModifiedBy; }
			set { _data.ModifiedBy = value; }
		}

		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get { return this._relatedEntitiesCache; }
		}

		#endregion

		#region Private properties and methods
		private IEntityManager<TaxOfficeAddressEntityPro> Manager
		{
			get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<TaxOfficeAddressEntityPro>(_context); }
		}

		private void ResetId()
		{
			this.Id = 0;
		}

		private void ResetTaxOfficeId()
		{
			this.TaxOfficeId = 0;
		}

		private void ResetAddressType()
		{
			this.AddressType = 0;
		}

		private void ResetStreet()
		{
			this.Street = null;
		}

		private void ResetStreetNumber()
		{
			this.StreetNumber = null;
		}

		private void ResetPostalCode()
		{
			this.PostalCode = null;
		}

		private void ResetCity()
		{
			this.City = null;
		}

		private void ResetAddressSupplement()
		{
			this.AddressSupplement = null;
		}

		private void ResetFederalState()
		{
			this.FederalState = 0;
		}

		private void ResetCountry()
		{
			this.Country = 0;
		}

		private void ResetCreatedOn()
		{
			this.CreatedOn = new DateTime();
		}

		private void ResetCreatedBy()
		{
			this.CreatedBy = null;
		}

		private void ResetModifiedOn()
		{
			this.ModifiedOn = new DateTime();
		}

		private void ResetModifiedBy()
		{
			this.ModifiedBy = null;
		}

		#endregion

		#region Public query interface
		/// <summary>
		/// The Fields from this Entity.
		/// </summary>
		public sealed class Fields
		{
			private Fields() { }

			public static IFieldInfo Id
			{
				get { return _id; }
			}

			public static IFieldInfo TaxOfficeId
			{
				get { return _taxOfficeId; }
			}

			public static IFieldInfo AddressType
			{
				get { return _addressType; }
			}

			public static IFieldInfo Street
			{
				get { return _street; }
			}

			public static IFieldInfo StreetNumber
			{
				get { return _streetNumber; }
			}

			public static IFieldInfo PostalCode
			{
				get { return _postalCode; }
			}

			public static IFieldInfo City
			{
				get { return _city; }
			}

			public static IFieldInfo AddressSupplement
			{
				get { return _addressSupplement; }
			}

			public static IFieldInfo FederalState
			{
				get { return _federalState; }
			}

			public static IFieldInfo Country
			{
				get { return _country; }
			}

			public static IFieldInfo CreatedOn
			{
				get { return _createdOn; }
			}

			public static IFieldInfo CreatedBy
			{
				get { return _createdBy; }
			}

			public static IFieldInfo ModifiedOn
			{
				get { return _modifiedOn; }
			}

			public static IFieldInfo ModifiedBy
			{
				get { return _modifiedBy; }
			}

			private static IFieldInfo _id = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "Id");
			private static IFieldInfo _taxOfficeId = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "TaxOfficeId");
			private static IFieldInfo _addressType = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "AddressType");
			private static IFieldInfo _street = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "Street");
			private static IFieldInfo _streetNumber = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "StreetNumber");
			private static IFieldInfo _postalCode = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "PostalCode");
			private static IFieldInfo _city = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "City");
			private static IFieldInfo _addressSupplement = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "AddressSupplement");
			private static IFieldInfo _federalState = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "FederalState");
			private static IFieldInfo _country = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "Country");
			private static IFieldInfo _createdOn = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "CreatedOn");
			private static IFieldInfo _createdBy = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "CreatedBy");
			private static IFieldInfo _modifiedOn = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "ModifiedOn");
			private static IFieldInfo _modifiedBy = new FieldInfo(typeof(TaxOfficeAddressEntityPro), "ModifiedBy");

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _taxOfficeId, _addressType, _street, _streetNumber, _postalCode, _city, _addressSupplement, _federalState, _country, _createdOn, _createdBy, _modifiedOn, _modifiedBy};

			public static IEnumerable<IFieldInfo> All
			{
				get { return _all; }
			}
		}

		/// <summary>
		/// The Relations an instance of this Entity can have.
		/// </summary>
		public sealed class Relations
		{
			private Relations() { }

			private static IRelationInfo[] _all = new IRelationInfo[] {};

			public static IEnumerable<IRelationInfo> All
			{
				get { return _all; }
			}
		}
		#endregion

		#region IData interface
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
		{
			int Id { get; set; }
			int TaxOfficeId { get; set; }
			int AddressType { get; set; }
			string Street { get; set; }
			string StreetNumber { get; set; }
			string PostalCode { get; set; }
			string City { get; set; }
			string AddressSupplement { get; set; }
			int FederalState { get; set; }
			int Country { get; set; }
			DateTime CreatedOn { get; set; }
			string CreatedBy { get; set; }
			DateTime ModifiedOn { get; set; }
			string ModifiedBy { get; set; }
		}

		#endregion
	}
}
