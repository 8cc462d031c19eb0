/*
 * Maps one tax office's Pro entity onto TaxOfficeEntity.IData. Name, number and wage tax
 * registration period are forwarded to the entity, and Telephone and EMail are read from the
 * office's communication rows. Those rows are loaded by tax office id on the first read of either
 * property, and an office with Id 0 gets an empty list instead. Writes to Id, Telephone and EMail
 * are discarded. ShallowSave and ShallowDelete act on the tax office row only.
 */
using System.Collections.Generic;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    /// <summary>
    /// Persist Object for <see cref="TaxOfficeEntityPro"/>
    /// </summary>
    public class TaxOfficePersisterPro : ChangeInfoPersister, TaxOfficeEntity.IData
    {
        #region fields

        /// <summary>
        /// Replaced by the id constructor after chaining; this is the row that is saved and
        /// deleted.
        /// </summary>
        private TaxOfficeEntityPro _entityPro;
        private EntityAccessor<TaxOfficeEntityPro> _accessorEntityPro;

        /// <summary>
        /// Null until Telephone or EMail is first read; it is never reloaded afterwards, so this
        /// instance keeps the rows as first loaded.
        /// </summary>
        private IList<TaxOfficeCommEntityPro> _commEntityProList;
        private EntityAccessor<TaxOfficeCommEntityPro> _accessorCommEntityPro;

        #endregion fields

        /// <summary>
        /// Id 0 makes a new tax office of the given type; another id loads that row.
        /// </summary>
        public TaxOfficePersisterPro(int id, TaxOfficeType taxOfficeType)
            : this(new EntityAccessor<TaxOfficeEntityPro>(), null)
        {
            // The chained constructor set the entity to null; here it becomes the loaded or newly
            // created entity.
            _entityPro = LoadOrCreate(_accessorEntityPro, TaxOfficeEntityPro.Fields.Id, id);
            // The type is written only for a new office; a loaded office keeps its stored type,
            // and the argument then has no effect.
            if (id == 0)
            {
                _entityPro.Type = (int)taxOfficeType;
            }
        }

        public TaxOfficePersisterPro(EntityAccessor<TaxOfficeEntityPro> accessor, TaxOfficeEntityPro entity)
        {
            _accessorEntityPro = accessor;
            _entityPro = entity;
            // Created here so that both constructors have a comm accessor available.
            _accessorCommEntityPro = new EntityAccessor<TaxOfficeCommEntityPro>();
        }

        #region properties

        /// <summary>
        /// Gets the tax office entity
        /// </summary>
        public TaxOfficeEntityPro TaxOfficeEntityPro
        {
            get { return _entityPro; }
        }

        private IList<TaxOfficeCommEntityPro> CommEntityProList
        {
            get
            {
                if (_commEntityProList == null)
                {
                    // An unsaved office cannot have stored comm rows, so no query is run.
                    if (_entityPro.Id == 0)
                    {
                        _commEntityProList = new List<TaxOfficeCommEntityPro>();
                    }
                    else
                    {
                        EntityQuery qry = new EntityQuery();
                        // Selects every comm row whose TaxOfficeId equals this office's Id.
                        qry.WherePhrase.Terms.AddCompare(TaxOfficeCommEntityPro.Fields.TaxOfficeId, CompareOperator.Equal, _entityPro.Id);
                        _commEntityProList = _accessorCommEntityPro.LoadEntities(qry);
                    }
                }

                return _commEntityProList;
            }
        }

        #endregion properties

        #region methods

        public override void ShallowSave()
        {
            // The third argument is true only while Id is still 0, as it is for a newly created
            // office.
            Save(_accessorEntityPro, _entityPro, _entityPro.Id == 0);
        }

        public override void ShallowDelete()
        {
            // Only the tax office row is deleted through this accessor; the comm rows are not
            // touched here.
            _accessorEntityPro.Delete(_entityPro);
        }


        #endregion methods

        #region from TaxOfficeEntity.IData

        public IEntityHandle Handle
        {
            get { return null; }
        }
        public bool IsModified
        {
            // Change tracking is delegated to the owning object's shallow dirty flag.
            get { return OwningObject.IsShallowDirty; }
        }

        public System.Collections.Generic.IList<string> ModifiedProperties
        {
            get { return null; }
        }

        public int Id
        {
            get { return _entityPro.Id; }
            // The setter discards the value, so the id always comes from the entity.
            set { }
        }

        public string Name
        {
            get { return _entityPro.Name; }
            set { _entityPro.Name = value; }
        }

        public int Number
        {
            get { return _entityPro.Number; }
            set { _entityPro.Number = value; }
        }

        public string Telephone
        {
            get
            {
                foreach (var commEntityPro in CommEntityProList)
                {
                    // Returns the CommValue of the first row, in load order, whose CommType is 3;
                    // if no row matches, string.Empty is returned.
                    if (commEntityPro.CommType == 3)
                    {
                        return commEntityPro.CommValue;
                    }
                }

                return string.Empty;
            }
            // The value is discarded, so the telephone cannot be changed through this interface.
            set {}
        }

        public string EMail
        {
            get
            {
                foreach (var commEntityPro in CommEntityProList)
                {
                    // Same search as Telephone, but for CommType 8; if no row matches,
                    // string.Empty is returned.
                    if (commEntityPro.CommType == 8)
                    {
                        return commEntityPro.CommValue;
                    }
                }

                return string.Empty;
            }
            // The value is discarded, so the e-mail cannot be changed through this interface.
            set {}
        }

        public int WageTaxRegistrationPeriod
        {
            // Stored in the entity's LstAnmeldung field.
            get { return _entityPro.LstAnmeldung; }
            set { _entityPro.LstAnmeldung = value; }
        }

        #endregion from TaxOfficeEntity.IData
    }
}
