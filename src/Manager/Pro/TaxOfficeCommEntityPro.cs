using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
	/// <summary>
	/// Gets or sets the TaxOfficeCommEntityPro IEntity.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class TaxOfficeCommEntityPro : IEntity, IEntityDataHandler
	{
		#region Private members
		private TaxOfficeCommEntityPro.IData _data;
		private IEntityContext _context;

		// Private constructor to prevent accidental instantiation
		private TaxOfficeCommEntityPro() : this(null)
		{
		}

		#endregion

		#region Constructors
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		private TaxOfficeCommEntityPro(IEntityContext context)
		{
			_context = context;
		}

		#endregion

		#region IEntityDataHandler implementation
		IEntityData IEntityDataHandler.Data
		{
			get { return _data; }
			set { _data = (TaxOfficeCommEntityPro.IData)value; }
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
		/// Gets or sets the CommType.
		/// </summary>
		public int CommType {
			get { return _data.CommType; }
			set { _data.CommType = value; }
		}

		/// <summary>
		/// Gets or sets the CommValue.
		/// </summary>
		public string CommValue {
			get { return _data.CommValue; }
			set { _data.CommValue = value; }
		}

		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get { return this._relatedEntitiesCache; }
		}

		#endregion

		#region Private properties and methods
		private IEntityManager<TaxOfficeCommEntityPro> Manager
		{
			get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<TaxOfficeCommEntityPro>(_context); }
		}

		private void ResetId()
		{
			this.Id = 0;
		}

		private void ResetTaxOfficeId()
		{
			this.TaxOfficeId = 0;
		}

		private void ResetCommType()
		{
			this.CommType = 0;
		}

		private void ResetCommValue()
		{
			this.CommValue = null;
		}

		#endregion

		#region Public query interface
		/// <summary>
		/// The Fields from this TaxOfficeCommEntityPro.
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

			public static IFieldInfo CommType
			{
				get { return _commType; }
			}

			public static IFieldInfo CommValue
			{
				get { return _commValue; }
			}

			private static IFieldInfo _id = new FieldInfo(typeof(TaxOfficeCommEntityPro), "Id");
			private static IFieldInfo _taxOfficeId = new FieldInfo(typeof(TaxOfficeCommEntityPro), "TaxOfficeId");
			private static IFieldInfo _commType = new FieldInfo(typeof(TaxOfficeCommEntityPro), "CommType");
			private static IFieldInfo _commValue = new FieldInfo(typeof(TaxOfficeCommEntityPro), "CommValue");

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _taxOfficeId, _commType, _commValue};

			public static IEnumerable<IFieldInfo> All
			{
				get { return _all; }
			}
		}

		/// <summary>
		/// The Relations an instance of this TaxOfficeCommEntityPro can have.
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
			int CommType { get; set; }
			string CommValue { get; set; }
		}

		#endregion
	}
}
