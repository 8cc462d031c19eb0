#pragma warning disable 109, 1591

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	
	using System.Diagnostics.CodeAnalysis;
	using Valvavel.Core.Persistence;
	using Valvavel.Core.Persistence.Runtime;

	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class CompanyEntityPro : Tallatix.BusinessComponents.Core.Objects.ChangeInfoEntity, IEntity, IEntityHandleProvider, IEntityDataHandler
	{
		private Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro.IData _data;
		private Valvavel.Core.Persistence.IEntityContext _context;
		
		private CompanyEntityPro() : this(null)
		{}
		
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		private CompanyEntityPro(Valvavel.Core.Persistence.IEntityContext context)
		{
			_context = context;
		}

		Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data
		{
			get
			{ 
				return _data;
			}

			set
			{ 
				_data = (Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro.IData)value;
			}
		}

		Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IEntity.Context
		{
			get 
			{ 
				return _context;
			}
		}

		public IEntityHandle Handle
		{
			get
			{
				return ((IEntityHandleProvider)_data).Handle;
			}
		}

		public int Id
		{
			get 
			{ 
				return _data.Id;
			}
			
			set 
			{ 
				_data.Id = value;
			}
		}

		public string Name
		{
			get 
			{ 
				return _data.Name;
			}
			
			set 
			{ 
				_data.Name = value;
			}
		}

		public string Name2
		{
			get 
			{ 
				return _data.Name2;
			}
			
			set 
			{ 
				_data.Name2 = value;
			}
		}

		public string Betriebsnr
		{
			get 
			{ 
				return _data.Betriebsnr;
			}
			
			set 
			{ 
				_data.Betriebsnr = value;
			}
		}

		public override System.DateTime CreatedOn
		{
			get 
			{ 
				return _data.CreatedOn;
			}
			
			set 
			{ 
				_data.CreatedOn = value;
			}
		}
		public override System.String CreatedBy
		{
			get 
			{ 
				return _data.CreatedBy;
			}
			
			set 
			{ 
				_data.CreatedBy = value;
			}
		}
		public override System.DateTime ModifiedOn
		{
			get 
			{ 
				return _data.ModifiedOn;
			}
			
			set 
			{ 
				_data.ModifiedOn = value;
			}
		}
		public override System.String ModifiedBy
		{
			get 
			{ 
				return _data.ModifiedBy;
			}
			
			set 
			{ 
				_data.ModifiedBy = value;
			}
		}
		public System.Int32 Waehrung
		{
			get 
			{ 
				return _data.Waehrung;
			}
			
			set 
			{ 
				_data.Waehrung = value;
			}
		}

		public System.Int32 Kostenstellen
		{
			get 
			{ 
				return _data.Kostenstellen;
			}
			
			set 
			{ 
				_data.Kostenstellen = value;
			}
		}

		public System.Int32 Datev
		{
			get 
			{ 
				return _data.Datev;
			}
			
			set 
			{ 
				_data.Datev = value;
			}
		}

		public System.Int32 USTpflichtig
		{
			get 
			{ 
				return _data.USTpflichtig;
			}
			
			set 
			{ 
				_data.USTpflichtig = value;
			}
		}

		public System.Int32 Mahnung1
		{
			get 
			{ 
				return _data.Mahnung1;
			}
			
			set 
			{ 
				_data.Mahnung1 = value;
			}
		}

		public System.Int32 Mahnung2
		{
			get 
			{ 
				return _data.Mahnung2;
			}
			
			set 
			{ 
				_data.Mahnung2 = value;
			}
		}

		public System.Int32 Mahnung3
		{
			get 
			{ 
				return _data.Mahnung3;
			}
			
			set 
			{ 
				_data.Mahnung3 = value;
			}
		}

		public string VatId
		{
			get 
			{ 
				return _data.VatId;
			}
			
			set 
			{ 
				_data.VatId = value;
			}
		}

		public string KtoRahmen
		{
			get 
			{ 
				return _data.KtoRahmen;
			}
			
			set 
			{ 
				_data.KtoRahmen = value;
			}
		}

		public System.Int32 WJahrMon
		{
			get 
			{ 
				return _data.WJahrMon;
			}
			
			set 
			{ 
				_data.WJahrMon = value;
			}
		}

		public System.Int32 KontoLen
		{
			get 
			{ 
				return _data.KontoLen;
			}
			
			set 
			{ 
				_data.KontoLen = value;
			}
		}

		public System.Int32 MahnungsArt
		{
			get 
			{ 
				return _data.MahnungsArt;
			}
			
			set 
			{ 
				_data.MahnungsArt = value;
			}
		}

		public System.Int32 ErstesEuroJahr
		{
			get 
			{ 
				return _data.ErstesEuroJahr;
			}
			
			set 
			{ 
				_data.ErstesEuroJahr = value;
			}
		}

		public System.Double Mahngebuehr1
		{
			get 
			{ 
				return _data.Mahngebuehr1;
			}
			
			set 
			{ 
				_data.Mahngebuehr1 = value;
			}
		}

		public System.Double Mahngebuehr2
		{
			get 
			{ 
				return _data.Mahngebuehr2;
			}
			
			set 
			{ 
				_data.Mahngebuehr2 = value;
			}
		}

		public System.Double Mahngebuehr3
		{
			get 
			{ 
				return _data.Mahngebuehr3;
			}
			
			set 
			{ 
				_data.Mahngebuehr3 = value;
			}
		}

		public System.Double Mahnzinsen
		{
			get 
			{ 
				return _data.Mahnzinsen;
			}
			
			set 
			{ 
				_data.Mahnzinsen = value;
			}
		}

		public System.Double Mahnbetrag
		{
			get 
			{ 
				return _data.Mahnbetrag;
			}
			
			set 
			{ 
				_data.Mahnbetrag = value;
			}
		}

		public System.Int32 Fmahnbetrag
		{
			get 
			{ 
				return _data.Fmahnbetrag;
			}
			
			set 
			{ 
				_data.Fmahnbetrag = value;
			}
		}

		public System.Int32 Fmahnberechnung
		{
			get 
			{ 
				return _data.Fmahnberechnung;
			}
			
			set 
			{ 
				_data.Fmahnberechnung = value;
			}
		}

		public string Reserved
		{
			get 
			{ 
				return _data.Reserved;
			}
			
			set 
			{ 
				_data.Reserved = value;
			}
		}

		public System.Int32 lReserved
		{
			get 
			{ 
				return _data.lReserved;
			}
			
			set 
			{ 
				_data.lReserved = value;
			}
		}

		public System.Int32 PeriodeMax
		{
			get 
			{ 
				return _data.PeriodeMax;
			}
			
			set 
			{ 
				_data.PeriodeMax = value;
			}
		}

		public string HandelsRegisterNr
		{
			get 
			{ 
				return _data.HandelsRegisterNr;
			}
			
			set 
			{ 
				_data.HandelsRegisterNr = value;
			}
		}

		public string RegisterGericht
		{
			get 
			{ 
				return _data.RegisterGericht;
			}
			
			set 
			{ 
				_data.RegisterGericht = value;
			}
		}

		public string Steuer
		{
			get 
			{ 
				return _data.Steuer;
			}
			
			set 
			{ 
				_data.Steuer = value;
			}
		}

		public System.Int32 VOKSClient
		{
			get 
			{ 
				return _data.VOKSClient;
			}
			
			set 
			{ 
				_data.VOKSClient = value;
			}
		}


		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get { return this._relatedEntitiesCache; }
		}

		private IEntityManager<CompanyEntityPro> Manager
		{
			get
			{
				return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<CompanyEntityPro>(this._context);
			}
		}

		private void ResetId()
		{
			Id = default(int);
		}

		private void ResetName()
		{
			Name = default(string);
		}

		private void ResetName2()
		{
			Name2 = default(string);
		}

		private void ResetBetriebsnr()
		{
			Betriebsnr = default(string);
		}

		private void ResetCreatedOn()
		{
			CreatedOn = default(System.DateTime);
		}
		private void ResetCreatedBy()
		{
			CreatedBy = default(System.String);
		}
		private void ResetModifiedOn()
		{
			ModifiedOn = default(System.DateTime);
		}
		private void ResetModifiedBy()
		{
			ModifiedBy = default(System.String);
		}
		private void ResetWaehrung()
		{
			Waehrung = default(System.Int32);
		}

		private void ResetKostenstellen()
		{
			Kostenstellen = default(System.Int32);
		}

		private void ResetDatev()
		{
			Datev = default(System.Int32);
		}

		private void ResetUSTpflichtig()
		{
			USTpflichtig = default(System.Int32);
		}

		private void ResetMahnung1()
		{
			Mahnung1 = default(System.Int32);
		}

		private void ResetMahnung2()
		{
			Mahnung2 = default(System.Int32);
		}

		private void ResetMahnung3()
		{
			Mahnung3 = default(System.Int32);
		}

		private void ResetVatId()
		{
			VatId = default(string);
		}

		private void ResetKtoRahmen()
		{
			KtoRahmen = default(string);
		}

		private void ResetWJahrMon()
		{
			WJahrMon = default(System.Int32);
		}

		private void ResetKontoLen()
		{
			KontoLen = default(System.Int32);
		}

		private void ResetMahnungsArt()
		{
			MahnungsArt = default(System.Int32);
		}

		private void ResetErstesEuroJahr()
		{
			ErstesEuroJahr = default(System.Int32);
		}

		private void ResetMahngebuehr1()
		{
			Mahngebuehr1 = default(System.Double);
		}

		private void ResetMahngebuehr2()
		{
			Mahngebuehr2 = default(System.Double);
		}

		private void ResetMahngebuehr3()
		{
			Mahngebuehr3 = default(System.Double);
		}

		private void ResetMahnzinsen()
		{
			Mahnzinsen = default(System.Double);
		}

		private void ResetMahnbetrag()
		{
			Mahnbetrag = default(System.Double);
		}

		private void ResetFmahnbetrag()
		{
			Fmahnbetrag = default(System.Int32);
		}

		private void ResetFmahnberechnung()
		{
			Fmahnberechnung = default(System.Int32);
		}

		private void ResetReserved()
		{
			Reserved = default(string);
		}

		private void ResetlReserved()
		{
			lReserved = default(System.Int32);
		}

		private void ResetPeriodeMax()
		{
			PeriodeMax = default(System.Int32);
		}

		private void ResetHandelsRegisterNr()
		{
			HandelsRegisterNr = default(string);
		}

		private void ResetRegisterGericht()
		{
			RegisterGericht = default(string);
		}

		private void ResetSteuer()
		{
			Steuer = default(string);
		}

		private void ResetVOKSClient()
		{
			VOKSClient = default(System.Int32);
		}

		public sealed class Fields
		{
			private Fields()
			{}
			
			private static Valvavel.Core.Persistence.IFieldInfo _id = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Id");
			public static Valvavel.Core.Persistence.IFieldInfo Id
			{
				get
				{
					return _id;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _name = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Name");
			public static Valvavel.Core.Persistence.IFieldInfo Name
			{
				get
				{
					return _name;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _name2 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Name2");
			public static Valvavel.Core.Persistence.IFieldInfo Name2
			{
				get
				{
					return _name2;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _betriebsnr = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Betriebsnr");
			public static Valvavel.Core.Persistence.IFieldInfo Betriebsnr
			{
				get
				{
					return _betriebsnr;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _createdOn = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "CreatedOn");
			public static Valvavel.Core.Persistence.IFieldInfo CreatedOn
			{
				get
				{
					return _createdOn;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _createdBy = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "CreatedBy");
			public static Valvavel.Core.Persistence.IFieldInfo CreatedBy
			{
				get
				{
					return _createdBy;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _modifiedOn = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "ModifiedOn");
			public static Valvavel.Core.Persistence.IFieldInfo ModifiedOn
			{
				get
				{
					return _modifiedOn;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _modifiedBy = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "ModifiedBy");
			public static Valvavel.Core.Persistence.IFieldInfo ModifiedBy
			{
				get
				{
					return _modifiedBy;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _waehrung = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Waehrung");
			public static Valvavel.Core.Persistence.IFieldInfo Waehrung
			{
				get
				{
					return _waehrung;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _kostenstellen = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Kostenstellen");
			public static Valvavel.Core.Persistence.IFieldInfo Kostenstellen
			{
				get
				{
					return _kostenstellen;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _datev = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Datev");
			public static Valvavel.Core.Persistence.IFieldInfo Datev
			{
				get
				{
					return _datev;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _uSTpflichtig = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "USTpflichtig");
			public static Valvavel.Core.Persistence.IFieldInfo USTpflichtig
			{
				get
				{
					return _uSTpflichtig;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahnung1 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahnung1");
			public static Valvavel.Core.Persistence.IFieldInfo Mahnung1
			{
				get
				{
					return _mahnung1;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahnung2 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahnung2");
			public static Valvavel.Core.Persistence.IFieldInfo Mahnung2
			{
				get
				{
					return _mahnung2;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahnung3 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahnung3");
			public static Valvavel.Core.Persistence.IFieldInfo Mahnung3
			{
				get
				{
					return _mahnung3;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _vatId = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "VatId");
			public static Valvavel.Core.Persistence.IFieldInfo VatId
			{
				get
				{
					return _vatId;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _ktoRahmen = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "KtoRahmen");
			public static Valvavel.Core.Persistence.IFieldInfo KtoRahmen
			{
				get
				{
					return _ktoRahmen;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _wJahrMon = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "WJahrMon");
			public static Valvavel.Core.Persistence.IFieldInfo WJahrMon
			{
				get
				{
					return _wJahrMon;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _kontoLen = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "KontoLen");
			public static Valvavel.Core.Persistence.IFieldInfo KontoLen
			{
				get
				{
					return _kontoLen;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahnungsArt = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "MahnungsArt");
			public static Valvavel.Core.Persistence.IFieldInfo MahnungsArt
			{
				get
				{
					return _mahnungsArt;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _erstesEuroJahr = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "ErstesEuroJahr");
			public static Valvavel.Core.Persistence.IFieldInfo ErstesEuroJahr
			{
				get
				{
					return _erstesEuroJahr;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahngebuehr1 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahngebuehr1");
			public static Valvavel.Core.Persistence.IFieldInfo Mahngebuehr1
			{
				get
				{
					return _mahngebuehr1;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahngebuehr2 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahngebuehr2");
			public static Valvavel.Core.Persistence.IFieldInfo Mahngebuehr2
			{
				get
				{
					return _mahngebuehr2;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahngebuehr3 = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahngebuehr3");
			public static Valvavel.Core.Persistence.IFieldInfo Mahngebuehr3
			{
				get
				{
					return _mahngebuehr3;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahnzinsen = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahnzinsen");
			public static Valvavel.Core.Persistence.IFieldInfo Mahnzinsen
			{
				get
				{
					return _mahnzinsen;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _mahnbetrag = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Mahnbetrag");
			public static Valvavel.Core.Persistence.IFieldInfo Mahnbetrag
			{
				get
				{
					return _mahnbetrag;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _fmahnbetrag = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Fmahnbetrag");
			public static Valvavel.Core.Persistence.IFieldInfo Fmahnbetrag
			{
				get
				{
					return _fmahnbetrag;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _fmahnberechnung = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Fmahnberechnung");
			public static Valvavel.Core.Persistence.IFieldInfo Fmahnberechnung
			{
				get
				{
					return _fmahnberechnung;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _reserved = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Reserved");
			public static Valvavel.Core.Persistence.IFieldInfo Reserved
			{
				get
				{
					return _reserved;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _lReserved = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "lReserved");
			public static Valvavel.Core.Persistence.IFieldInfo lReserved
			{
				get
				{
					return _lReserved;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _periodeMax = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "PeriodeMax");
			public static Valvavel.Core.Persistence.IFieldInfo PeriodeMax
			{
				get
				{
					return _periodeMax;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _handelsRegisterNr = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "HandelsRegisterNr");
			public static Valvavel.Core.Persistence.IFieldInfo HandelsRegisterNr
			{
				get
				{
					return _handelsRegisterNr;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _registerGericht = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "RegisterGericht");
			public static Valvavel.Core.Persistence.IFieldInfo RegisterGericht
			{
				get
				{
					return _registerGericht;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _steuer = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "Steuer");
			public static Valvavel.Core.Persistence.IFieldInfo Steuer
			{
				get
				{
					return _steuer;
				}
			}
			private static Valvavel.Core.Persistence.IFieldInfo _vOKSClient = new FieldInfo(typeof(Tallatix.BusinessComponents.Administration.Objects.Manager.Pro.CompanyEntityPro), "VOKSClient");
			public static Valvavel.Core.Persistence.IFieldInfo VOKSClient
			{
				get
				{
					return _vOKSClient;
				}
			}

			private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] 
			{
				_id, _name, _name2, _betriebsnr, _createdOn, _createdBy, _modifiedOn, _modifiedBy, _waehrung, _kostenstellen, _datev, _uSTpflichtig, _mahnung1, _mahnung2, _mahnung3, _vatId, _ktoRahmen, _wJahrMon, _kontoLen, _mahnungsArt, _erstesEuroJahr, _mahngebuehr1, _mahngebuehr2, _mahngebuehr3, _mahnzinsen, _mahnbetrag, _fmahnbetrag, _fmahnberechnung, _reserved, _lReserved, _periodeMax, _handelsRegisterNr, _registerGericht, _steuer, _vOKSClient
			};
			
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
			private Relations()
			{}
			
			private static Valvavel.Core.Persistence.IRelationInfo[] _all = new Valvavel.Core.Persistence.IRelationInfo[] 
			{
				
			};
			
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
			int Id { get; set; }
			string Name { get; set; }
			string Name2 { get; set; }
			string Betriebsnr { get; set; }
			System.DateTime CreatedOn { get; set; }
			System.String CreatedBy { get; set; }
			System.DateTime ModifiedOn { get; set; }
			System.String ModifiedBy { get; set; }
			System.Int32 Waehrung { get; set; }
			System.Int32 Kostenstellen { get; set; }
			System.Int32 Datev { get; set; }
			System.Int32 USTpflichtig { get; set; }
			System.Int32 Mahnung1 { get; set; }
			System.Int32 Mahnung2 { get; set; }
			System.Int32 Mahnung3 { get; set; }
			string VatId { get; set; }
			string KtoRahmen { get; set; }
			System.Int32 WJahrMon { get; set; }
			System.Int32 KontoLen { get; set; }
			System.Int32 MahnungsArt { get; set; }
			System.Int32 ErstesEuroJahr { get; set; }
			System.Double Mahngebuehr1 { get; set; }
			System.Double Mahngebuehr2 { get; set; }
			System.Double Mahngebuehr3 { get; set; }
			System.Double Mahnzinsen { get; set; }
			System.Double Mahnbetrag { get; set; }
			System.Int32 Fmahnbetrag { get; set; }
			System.Int32 Fmahnberechnung { get; set; }
			string Reserved { get; set; }
			System.Int32 lReserved { get; set; }
			System.Int32 PeriodeMax { get; set; }
			string HandelsRegisterNr { get; set; }
			string RegisterGericht { get; set; }
			string Steuer { get; set; }
			System.Int32 VOKSClient { get; set; }
		}

	}
}
#pragma warning restore 109, 1591
