namespace Tallatix.BusinessComponents.Administration.Objects.Pro
{
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;
    using System;
    using System.Collections.Generic;
    using System.CodeDom;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Tallatix EntityDesigner", "3.0")]
    public sealed class CompanyAddressEntityPro : Tallatix.BusinessComponents.Core.Objects.ChangeInfoEntity, Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {
        private IData _data;
        private IEntityContext _context;
        
        private CompanyAddressEntityPro() : 
                this(null)
        {
        }
        
        private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();
        
        private CompanyAddressEntityPro(IEntityContext context)
        {
            this._context = context;
        }
        
        IEntityData IEntityDataHandler.Data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = ((IData)(value));
            }
        }
        
        IEntityContext IEntity.Context
        {
            get
            {
                return this._context;
            }
        }
        
        public IEntityHandle Handle
        {
            get
            {
                return ((IEntityHandleProvider)(this._data)).Handle;
            }
        }
        
        public int Id
        {
            get
            {
                return this._data.Id;
            }
            set
            {
                this._data.Id = value;
            }
        }
        
        public int CompanyId
        {
            get
            {
                return this._data.CompanyId;
            }
            set
            {
                this._data.CompanyId = value;
            }
        }
        
        public int AddressType
        {
            get
            {
                return this._data.AddressType;
            }
            set
            {
                this._data.AddressType = value;
            }
        }
        
        public string Street
        {
            get
            {
                return this._data.Street;
            }
            set
            {
                this._data.Street = value;
            }
        }
        
        public string StreetNumber
        {
            get
            {
                return this._data.StreetNumber;
            }
            set
            {
                this._data.StreetNumber = value;
            }
        }
        
        public string PostalCode
        {
            get
            {
                return this._data.PostalCode;
            }
            set
            {
                this._data.PostalCode = value;
            }
        }
        
        public string City
        {
            get
            {
                return this._data.City;
            }
            set
            {
                this._data.City = value;
            }
        }
        
        public string AddressSupplement
        {
            get
            {
                return this._data.AddressSupplement;
            }
            set
            {
                this._data.AddressSupplement = value;
            }
        }
        
        public int FederalState
        {
            get
            {
                return this._data.FederalState;
            }
            set
            {
                this._data.FederalState = value;
            }
        }
        
        public int Country
        {
            get
            {
                return this._data.Country;
            }
            set
            {
                this._data.Country = value;
            }
        }
        
        public override DateTime CreatedOn
        {
            get
            {
                return this._data.CreatedOn;
            }
            set
            {
                this._data.CreatedOn = value;
            }
        }
        
        public override string CreatedBy
        {
            get
            {
                return this._data.CreatedBy;
            }
            set
            {
                this._data.CreatedBy = value;
            }
        }
        
        public override DateTime ModifiedOn
        {
            get
            {
                return this._data.ModifiedOn;
            }
            set
            {
                this._data.ModifiedOn = value;
            }
        }
        
        public override string ModifiedBy
        {
            get
            {
                return this._data.ModifiedBy;
            }
            set
            {
                this._data.ModifiedBy = value;
            }
        }
        
        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get
            {
                return this._relatedEntitiesCache;
            }
        }
        
        private IEntityManager<CompanyAddressEntityPro> Manager
        {
            get
            {
                return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<CompanyAddressEntityPro>(this._context);
            }
        }
        
        private void ResetId()
        {
            this.Id = 0;
        }
        
        private void ResetCompanyId()
        {
            this.CompanyId = 0;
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
            this.CreatedOn = default(System.DateTime);
        }
        
        private void ResetCreatedBy()
        {
            this.CreatedBy = null;
        }
        
        private void ResetModifiedOn()
        {
            this.ModifiedOn = default(System.DateTime);
        }
        
        private void ResetModifiedBy()
        {
            this.ModifiedBy = null;
        }
        
        public sealed class Fields
        {
            
            private static IFieldInfo _id = new FieldInfo(typeof(CompanyAddressEntityPro), "Id");
            
            private static IFieldInfo _companyId = new FieldInfo(typeof(CompanyAddressEntityPro), "CompanyId");
            
            private static IFieldInfo _addressType = new FieldInfo(typeof(CompanyAddressEntityPro), "AddressType");
            
            private static IFieldInfo _street = new FieldInfo(typeof(CompanyAddressEntityPro), "Street");
            
            private static IFieldInfo _streetNumber = new FieldInfo(typeof(CompanyAddressEntityPro), "StreetNumber");
            
            private static IFieldInfo _postalCode = new FieldInfo(typeof(CompanyAddressEntityPro), "PostalCode");
            
            private static IFieldInfo _city = new FieldInfo(typeof(CompanyAddressEntityPro), "City");
            
            private static IFieldInfo _addressSupplement = new FieldInfo(typeof(CompanyAddressEntityPro), "AddressSupplement");
            
            private static IFieldInfo _federalState = new FieldInfo(typeof(CompanyAddressEntityPro), "FederalState");
            
            private static IFieldInfo _country = new FieldInfo(typeof(CompanyAddressEntityPro), "Country");
            
            private static IFieldInfo _createdOn = new FieldInfo(typeof(CompanyAddressEntityPro), "CreatedOn");
            
            private static IFieldInfo _createdBy = new FieldInfo(typeof(CompanyAddressEntityPro), "CreatedBy");
            
            private static IFieldInfo _modifiedOn = new FieldInfo(typeof(CompanyAddressEntityPro), "ModifiedOn");
            
            private static IFieldInfo _modifiedBy = new FieldInfo(typeof(CompanyAddressEntityPro), "ModifiedBy");
            
            private static IFieldInfo[] _all = new IFieldInfo[] {
                    _id,
                    _companyId,
                    _addressType,
                    _street,
                    _streetNumber,
                    _postalCode,
                    _city,
                    _addressSupplement,
                    _federalState,
                    _country,
                    _createdOn,
                    _createdBy,
                    _modifiedOn,
                    _modifiedBy};
            
            private Fields()
            {
            }
            
            public static IFieldInfo Id
            {
                get
                {
                    return _id;
                }
            }
            
            public static IFieldInfo CompanyId
            {
                get
                {
                    return _companyId;
                }
            }
            
            public static IFieldInfo AddressType
            {
                get
                {
                    return _addressType;
                }
            }
            
            public static IFieldInfo Street
            {
                get
                {
                    return _street;
                }
            }
            
            public static IFieldInfo StreetNumber
            {
                get
                {
                    return _streetNumber;
                }
            }
            
            public static IFieldInfo PostalCode
            {
                get
                {
                    return _postalCode;
                }
            }
            
            public static IFieldInfo City
            {
                get
                {
                    return _city;
                }
            }
            
            public static IFieldInfo AddressSupplement
            {
                get
                {
                    return _addressSupplement;
                }
            }
            
            public static IFieldInfo FederalState
            {
                get
                {
                    return _federalState;
                }
            }
            
            public static IFieldInfo Country
            {
                get
                {
                    return _country;
                }
            }
            
            public static IFieldInfo CreatedOn
            {
                get
                {
                    return _createdOn;
                }
            }
            
            public static IFieldInfo CreatedBy
            {
                get
                {
                    return _createdBy;
                }
            }
            
            public static IFieldInfo ModifiedOn
            {
                get
                {
                    return _modifiedOn;
                }
            }
            
            public static IFieldInfo ModifiedBy
            {
                get
                {
                    return _modifiedBy;
                }
            }
            
            public static IEnumerable<IFieldInfo> All
            {
                get
                {
                    return _all;
                }
            }
        }
        
        public sealed class Relations
        {
            
            private static IRelationInfo[] _all = new IRelationInfo[] {
                    };
            
            private Relations()
            {
            }
            
            public static IEnumerable<IRelationInfo> All
            {
                get
                {
                    return _all;
                }
            }
        }
        
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            
            int Id
            {
                get;
                set;
            }
            
            int CompanyId
            {
                get;
                set;
            }
            
            int AddressType
            {
                get;
                set;
            }
            
            string Street
            {
                get;
                set;
            }
            
            string StreetNumber
            {
                get;
                set;
            }
            
            string PostalCode
            {
                get;
                set;
            }
            
            string City
            {
                get;
                set;
            }
            
            string AddressSupplement
            {
                get;
                set;
            }
            
            int FederalState
            {
                get;
                set;
            }
            
            int Country
            {
                get;
                set;
            }
            
            DateTime CreatedOn
            {
                get;
                set;
            }
            
            string CreatedBy
            {
                get;
                set;
            }
            
            DateTime ModifiedOn
            {
                get;
                set;
            }
            
            string ModifiedBy
            {
                get;
                set;
            }
        }
    }
}
