namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;

    /// <summary>
    /// <see cref="TaxOfficeEntityPro"/> contains all generated entity code.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class TaxOfficeEntityPro : Tallatix.BusinessComponents.Core.Objects.ChangeInfoEntity, IEntity, IEntityHandleProvider, IEntityDataHandler
    {
        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        IEntityContext IEntity.Context
        {
            get { return _context; }
        }

        #region Public Properties

        /// <summary>
        /// Gets the Handle of this entity.
        /// </summary>
        public IEntityHandle Handle
        {
            get { return ((IEntityHandleProvider)_data).Handle; }
        }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name
        {
            get { return _data.Name; }
            set { _data.Name = value; }
        }

        /// <summary>
        /// Gets or sets the CompanyId.
        /// </summary>
        public int CompanyId
        {
            get { return _data.CompanyId; }
            set { _data.CompanyId = value; }
        }

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        public int Type
        {
            get { return _data.Type; }
            set { _data.Type = value; }
        }

        /// <summary>
        /// Gets or sets the Number.
        /// </summary>
        public int Number
        {
            get { return _data.Number; }
            set { _data.Number = value; }
        }

        /// <summary>
        /// Gets or sets the CompanyTaxNumber.
        /// </summary>
        public string CompanyTaxNumber
        {
            get { return _data.CompanyTaxNumber; }
            set { _data.CompanyTaxNumber = value; }
        }

        /// <summary>
        /// Gets or sets the FibuKto.
        /// </summary>
        public int FibuKto
        {
            get { return _data.FibuKto; }
            set { _data.FibuKto = value; }
        }

        /// <summary>
        /// Gets or sets the LstAnmeldung.
        /// </summary>
        public int LstAnmeldung
        {
            get { return _data.LstAnmeldung; }
            set { _data.LstAnmeldung = value; }
        }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        public override DateTime CreatedOn
        {
            get { return _data.CreatedOn; }
            set { _data.CreatedOn = value; }
        }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        public override string CreatedBy
        {
            get { return _data.CreatedBy; }
            set { _data.CreatedBy = value; }
        }

        /// <summary>
        /// Gets or sets the ModifiedOn.
        /// </summary>
        public override DateTime ModifiedOn
        {
            get { return _data.ModifiedOn; }
            set { _data.ModifiedOn = value; }
        }

        /// <summary>
        /// Gets or sets the ModifiedBy.
        /// </summary>
        public override string ModifiedBy
        {
            get { return _data.ModifiedBy; }
            set { _data.ModifiedBy = value; }
        }

        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return _relatedEntitiesCache; }
        }

        /// <summary>
        /// Gets a manager for this entity type.
        /// </summary>
        private IEntityManager<TaxOfficeEntityPro> Manager
        {
            get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<TaxOfficeEntityPro>(_context);}
        }

        #endregion

        #region Property Reset Methods

        private void ResetId() { this.Id = default(int); }
        private void ResetName() { this.Name = default(string); }
        private void ResetCompanyId() { this.CompanyId = default(int); }
        private void ResetType() { this.Type = default(int); }
        private void ResetNumber() { this.Number = default(int); }
        private void ResetCompanyTaxNumber() { this.CompanyTaxNumber = default(string); }
        private void ResetFibuKto() { this.FibuKto = default(int); }
        private void ResetLstAnmeldung() { this.LstAnmeldung = default(int); }
        private void ResetCreatedOn() { this.CreatedOn = default(DateTime); }
        private void ResetCreatedBy() { this.CreatedBy = default(string); }
        private void ResetModifiedOn() { this.ModifiedOn = default(DateTime); }
        private void ResetModifiedBy() { this.ModifiedBy = default(string); }

        #endregion

        #region Fields Class

        /// <summary>
        /// A type-safe class which provides the field names for use with PersistenceSupport queries and constraints.
        /// </summary>
        public sealed class Fields
        {
            private Fields() {}

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's Id field.
            /// </summary>
            public static IFieldInfo Id
            {
                get { return _id; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's Name field.
            /// </summary>
            public static IFieldInfo Name
            {
                get { return _name; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's CompanyId field.
            /// </summary>
            public static IFieldInfo CompanyId
            {
                get { return _companyId; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's Type field.
            /// </summary>
            public static IFieldInfo Type
            {
                get { return _type; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's Number field.
            /// </summary>
            public static IFieldInfo Number
            {
                get { return _number; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's CompanyTaxNumber field.
            /// </summary>
            public static IFieldInfo CompanyTaxNumber
            {
                get { return _companyTaxNumber; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's FibuKto field.
            /// </summary>
            public static IFieldInfo FibuKto
            {
                get { return _fibuKto; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's LstAnmeldung field.
            /// </summary>
            public static IFieldInfo LstAnmeldung
            {
                get { return _lstAnmeldung; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's CreatedOn field.
            /// </summary>
            public static IFieldInfo CreatedOn
            {
                get { return _createdOn; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's CreatedBy field.
            /// </summary>
            public static IFieldInfo CreatedBy
            {
                get { return _createdBy; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's ModifiedOn field.
            /// </summary>
            public static IFieldInfo ModifiedOn
            {
                get { return _modifiedOn; }
            }

            /// <summary>
            /// Gets the IFieldInfo instance for the TaxOfficeEntityPro type's ModifiedBy field.
            /// </summary>
            public static IFieldInfo ModifiedBy
            {
                get { return _modifiedBy; }
            }

            /// <summary>
            /// Gets all of the IFieldInfo instances available for the TaxOfficeEntityPro type.
            /// </summary>
            public static IEnumerable<IFieldInfo> All
            {
                get { return _all; }
            }

            private static IFieldInfo _id = new FieldInfo(typeof(TaxOfficeEntityPro), "Id");
            private static IFieldInfo _name = new FieldInfo(typeof(TaxOfficeEntityPro), "Name");
            private static IFieldInfo _companyId = new FieldInfo(typeof(TaxOfficeEntityPro), "CompanyId");
            private static IFieldInfo _type = new FieldInfo(typeof(TaxOfficeEntityPro), "Type");
            private static IFieldInfo _number = new FieldInfo(typeof(TaxOfficeEntityPro), "Number");
            private static IFieldInfo _companyTaxNumber = new FieldInfo(typeof(TaxOfficeEntityPro), "CompanyTaxNumber");
            private static IFieldInfo _fibuKto = new FieldInfo(typeof(TaxOfficeEntityPro), "FibuKto");
            private static IFieldInfo _lstAnmeldung = new FieldInfo(typeof(TaxOfficeEntityPro), "LstAnmeldung");
            private static IFieldInfo _createdOn = new FieldInfo(typeof(TaxOfficeEntityPro), "CreatedOn");
            private static IFieldInfo _createdBy = new FieldInfo(typeof(TaxOfficeEntityPro), "CreatedBy");
            private static IFieldInfo _modifiedOn = new FieldInfo(typeof(TaxOfficeEntityPro), "ModifiedOn");
            private static IFieldInfo _modifiedBy = new FieldInfo(typeof(TaxOfficeEntityPro), "ModifiedBy");

            private static IFieldInfo[] _all = new IFieldInfo[] {
            _id,
            _name,
            _companyId,
            _type,
            _number,
            _companyTaxNumber,
            _fibuKto,
            _lstAnmeldung,
            _createdOn,
            _createdBy,
            _modifiedOn,
            _modifiedBy};
        }

        #endregion

        #region Relations Class

        /// <summary>
        /// A type-safe class which provides the relation names for use with PersistenceSupport queries and constraints.
        /// </summary>
        public sealed class Relations
        {
            private Relations() {}

            /// <summary>
            /// Gets all of the IRelationInfo instances available for the TaxOfficeEntityPro type.
            /// </summary>
            public static IEnumerable<IRelationInfo> All
            {
                get { return _all; }
            }

            private static IRelationInfo[] _all = new IRelationInfo[] {
            };
        }

        #endregion
        
        #region Data Interface

        /// <summary>
        /// A type-safe interface for specifying the entity data methods required by the TaxOfficeEntityPro type.
        /// </summary>
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            /// <summary>
            /// Gets or sets the Id value.
            /// </summary>
            int Id
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the Name value.
            /// </summary>
            string Name
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the CompanyId value.
            /// </summary>
            int CompanyId
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the Type value.
            /// </summary>
            int Type
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the Number value.
            /// </summary>
            int Number
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the CompanyTaxNumber value.
            /// </summary>
            string CompanyTaxNumber
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the FibuKto value.
            /// </summary>
            int FibuKto
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the LstAnmeldung value.
            /// </summary>
            int LstAnmeldung
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the CreatedOn value.
            /// </summary>
            DateTime CreatedOn
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the CreatedBy value.
            /// </summary>
            string CreatedBy
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the ModifiedOn value.
            /// </summary>
            DateTime ModifiedOn
            {
                get;set;
            }

            /// <summary>
            /// Gets or sets the ModifiedBy value.
            /// </summary>
            string ModifiedBy
            {
                get;set;
            }
        }
        #endregion

        private TaxOfficeEntityPro() : this((IEntityContext)null) {}
        private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private IData _data;
        private IEntityContext _context;

        /// <summary>
        /// Initializes a new instance of the TaxOfficeEntityPro class using the given IEntityContext.
        /// </summary>
        private TaxOfficeEntityPro(IEntityContext context)
        {
            _context = context;
        }
    }
}
