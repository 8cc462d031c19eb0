/*
 * Builds the company-level business objects (active and alternate company, addresses, tax info and
 * tax offices, groups, employee groups, company info lists) by pairing each with a persister. When
 * the owning record still has id 0, it creates a blank persister, marks the object new, sets
 * SaveBeforeParent to false and subscribes a saving handler. At save time that handler copies the
 * parent's id, and for addresses the type 2, onto the entity. For stored records it queries the
 * entities through an EntityAccessor and marks the object old. GetTaxOffice reuses the persisters
 * that GetTaxInfo stored in a TaxInfoPersisterPro. The _alternateCompanyOpen field allows only one
 * alternate company at a time, until AlternateCompanyDisposed is called.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

using Valvavel.Core.Persistence;

using Tallatix.BusinessComponents.Administration;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Pro;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    /// <summary>
    /// IGroupManager is met by the GroupList and EmployeeGroupList properties at the end, which
    /// only forward to the active company.
    /// </summary>
    public class CompanyManagerPro : CompanyManagerBase, IGroupManager
    {
        /// <summary>
        /// Holds the id of the alternate company now open, with 0 meaning none is open; because 0
        /// doubles as that marker, opening company id 0 leaves the guard unarmed.
        /// </summary>
        private int _alternateCompanyOpen;


        /// <summary>
        /// Clears the open marker so that the next OpenAlternateCompany call passes its guard.
        /// </summary>
        public void AlternateCompanyDisposed()
        {
            _alternateCompanyOpen = 0;
        }

        /// <summary>
        /// The company loaded here is always row id 1, because CompanyPersisterPro is built with a
        /// fixed 1 and companyId is not read; MarkOld then treats it as an existing record, so
        /// saving updates it.
        /// </summary>
        public override void ActiveCompanyChanged(object companyId)
        {
            CompanyPersisterPro persister = new CompanyPersisterPro(1);
            base.ActiveCompany = new Company(Instance, persister, this);
            (base.ActiveCompany as Company).MarkOld();
        }

        public override ICompany OpenAlternateCompany(object companyId)
        {
            // Opening a second alternate company without disposing the first throws.
            if (this._alternateCompanyOpen != 0)
            {
                // The message is formatted with the invariant culture and names the id still held,
                // e.g. "Alternate Company with id 7 was not disposed." when 7 was opened and never
                // disposed.
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Alternate Company with id {0} was not disposed.", this._alternateCompanyOpen));
            }
            // The cast throws InvalidCastException unless companyId is a boxed Int32; a boxed long
            // or short fails too. The id is kept only once the company is open.
            AlternateCompanyPersisterPro persister = new AlternateCompanyPersisterPro((Int32)companyId, this);

            this._alternateCompanyOpen = (Int32)companyId;

            return new Company(Instance, persister, this);
        }


        /// <summary>
        /// A company not yet saved (Id 0) gets a blank address that is linked at save time. A
        /// stored company gets its address row of type 2 loaded from the database.
        /// </summary>
        public override IAddress GetAddress(ICompany company)
        {
            CompanyAddressPersisterPro persister;
            Address address;

            if (company.Id == 0)
            {
                persister = new CompanyAddressPersisterPro(0);
                address = new Address(Instance, persister);

                address.MarkNew();
                // Setting SaveBeforeParent to false and subscribing the handler below lets
                // OnCompanyAddressSaving stamp the company's id and the type onto the entity when
                // the address is saved.
                address.SaveBeforeParent = false;
                address.SavingEvent += new EventHandler(OnCompanyAddressSaving);
            }
            else
            {
                EntityAccessor<CompanyAddressEntityPro> accessor = new EntityAccessor<CompanyAddressEntityPro>();
                
                Valvavel.Core.Persistence.SqlQuery.EntityQuery query = new Valvavel.Core.Persistence.SqlQuery.EntityQuery();

                query.WherePhrase.Terms.AddCompare(CompanyAddressEntityPro.Fields.CompanyId,
                    Valvavel.Core.Persistence.SqlQuery.CompareOperator.Equal, company.Id);
                // The type filter 2 must match the value OnCompanyAddressSaving writes, or
                // addresses saved through the new-company path would not be found here later.
                query.WherePhrase.Terms.AddCompare(CompanyAddressEntityPro.Fields.AddressType,
                    Valvavel.Core.Persistence.SqlQuery.CompareOperator.Equal, 2);

                IList<CompanyAddressEntityPro> entityList = accessor.LoadEntities(query);

                // Only the first matching row is used, so at least one row of type 2 must exist
                // for a stored company.
                persister = new CompanyAddressPersisterPro(accessor, entityList[0]);
                address = new Address(Instance, persister);
                address.MarkOld();
            }

            return address;
        }

        /// <summary>
        /// Runs as the new address is saved: it takes the parent Company and writes its Id and
        /// address type 2 into the entity, the same pair GetAddress queries for.
        /// </summary>
        private static void OnCompanyAddressSaving(Object sender, EventArgs args)
        {
            Address address = (Address)sender;
            Company company = (Company)address.Parent;
            CompanyAddressPersisterPro companyAddressPersisterPro =
                (CompanyAddressPersisterPro)address.Persister;

            companyAddressPersisterPro.CompanyAddressEntityPro.CompanyId = company.Id;
            companyAddressPersisterPro.CompanyAddressEntityPro.AddressType = 2;
        }


        /// <summary>
        /// The cast requires that company is a Company whose persister is a CompanyPersisterPro;
        /// the tax info shares that persister and adds one persister per tax office type.
        /// </summary>
        public override ITaxInfo GetTaxInfo(ICompany company)
        {
            CompanyPersisterPro companyPersister = (CompanyPersisterPro)((Company)company).Persister;
            TaxOfficePersisterPro vatTaxOfficePersister = null;
            TaxOfficePersisterPro wageTaxOfficePersister = null;
            TaxInfo taxInfo;

            // For an unsaved company, both offices start blank, and OnTaxInfoSaving fills in their
            // company id during save.
            if (company.Id == 0)
            {
                vatTaxOfficePersister = new TaxOfficePersisterPro(0, TaxOfficeType.FinancialOffice);
                wageTaxOfficePersister = new TaxOfficePersisterPro(0, TaxOfficeType.WageTaxOffice);

                TaxInfoPersisterPro persister = new TaxInfoPersisterPro(companyPersister,
                    vatTaxOfficePersister, wageTaxOfficePersister);

                taxInfo = new TaxInfo(Instance, persister, this);
                taxInfo.MarkNew();
                taxInfo.SaveBeforeParent = false;
                taxInfo.SavingEvent += new EventHandler(OnTaxInfoSaving);
            }
            else
            {
                EntityAccessor<TaxOfficeEntityPro> accessor = new EntityAccessor<TaxOfficeEntityPro>();

                Valvavel.Core.Persistence.SqlQuery.EntityQuery query = new Valvavel.Core.Persistence.SqlQuery.EntityQuery();

                query.WherePhrase.Terms.AddCompare(TaxOfficeEntityPro.Fields.CompanyId,
                    Valvavel.Core.Persistence.SqlQuery.CompareOperator.Equal,
                    company.Id);

                IList<TaxOfficeEntityPro> entityList = accessor.LoadEntities(query);

                // Rows are matched by their Type. A later row of the same type replaces an earlier
                // one, and other types are ignored. A type with no row leaves its persister null
                // in the TaxInfoPersisterPro.
                foreach (TaxOfficeEntityPro entity in entityList)
                {
                    switch ((TaxOfficeType)entity.Type)
                    {
                        case TaxOfficeType.FinancialOffice:
                            vatTaxOfficePersister = new TaxOfficePersisterPro(accessor, entity);
                            break;

                        case TaxOfficeType.WageTaxOffice:
                            wageTaxOfficePersister = new TaxOfficePersisterPro(accessor, entity);
                            break;
                    }
                }

                TaxInfoPersisterPro persister = new TaxInfoPersisterPro(companyPersister,
                    vatTaxOfficePersister, wageTaxOfficePersister);

                taxInfo = new TaxInfo(Instance, persister, this);
                taxInfo.MarkOld();
            }

            return taxInfo;
        }

        /// <summary>
        /// Writes the parent company's id into both office entities; both persisters exist here
        /// because this handler is only attached on the new-company path, which creates both.
        /// </summary>
        private static void OnTaxInfoSaving(Object sender, EventArgs args)
        {
            TaxInfo taxInfo = (TaxInfo)sender;
            Company company = (Company)taxInfo.Parent;
            TaxInfoPersisterPro taxInfoPersister = (TaxInfoPersisterPro)taxInfo.Persister;

            taxInfoPersister.VatTaxOfficePersisterPro.TaxOfficeEntityPro.CompanyId = company.Id;
            taxInfoPersister.WageTaxOfficePersisterPro.TaxOfficeEntityPro.CompanyId = company.Id;
        }


        /// <summary>
        /// Wraps the persister that GetTaxInfo stored for the requested type, so repeated calls
        /// give distinct TaxOffice objects over one shared persister; only the two known types are
        /// accepted.
        /// </summary>
        public override ITaxOffice GetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType)
        {
            TaxInfoPersisterPro taxInfoPersister = (TaxInfoPersisterPro)((TaxInfo)taxInfo).Persister;

            TaxOfficePersisterPro taxOfficePersister = null;

            switch (taxOfficeType)
            {
                case TaxOfficeType.FinancialOffice:
                    taxOfficePersister = taxInfoPersister.VatTaxOfficePersisterPro;
                    break;

                case TaxOfficeType.WageTaxOffice:
                    taxOfficePersister = taxInfoPersister.WageTaxOfficePersisterPro;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("taxOfficeType");
            }

            TaxOffice taxOffice = new TaxOffice(Instance, taxOfficePersister, this);

            return taxOffice;
        }


        /// <summary>
        /// Same pattern as the company address: unsaved offices get a blank address linked on save,
        /// and stored offices load the single address row by TaxOfficeId alone, without a type
        /// filter.
        /// </summary>
        public override IAddress GetAddress(ITaxOffice taxOffice)
        {
            TaxOfficeAddressPersisterPro persister;
            Address address;

            if (taxOffice.Id == 0)
            {
                persister = new TaxOfficeAddressPersisterPro(0);
                address = new Address(Instance, persister);

                address.MarkNew();
                address.SaveBeforeParent = false;
                address.SavingEvent += new EventHandler(OnTaxOfficeAddressSaving);
            }
            else
            {
                EntityAccessor<TaxOfficeAddressEntityPro> accessor = new EntityAccessor<TaxOfficeAddressEntityPro>();

                Valvavel.Core.Persistence.SqlQuery.EntityQuery query = new Valvavel.Core.Persistence.SqlQuery.EntityQuery();

                query.WherePhrase.Terms.AddCompare(TaxOfficeAddressEntityPro.Fields.TaxOfficeId,
                    Valvavel.Core.Persistence.SqlQuery.CompareOperator.Equal,
                    taxOffice.Id);

                TaxOfficeAddressEntityPro entity = accessor.LoadEntity(query);

                persister = new TaxOfficeAddressPersisterPro(accessor, entity);
                address = new Address(Instance, persister);
                address.MarkOld();
            }

            return address;
        }

        /// <summary>
        /// Runs as a new tax office address is saved: it copies the parent TaxOffice's Id and sets
        /// address type 2 on the entity.
        /// </summary>
        private static void OnTaxOfficeAddressSaving(object sender, EventArgs args)
        {
            Address address = (Address)sender;
            TaxOffice taxOffice = (TaxOffice)address.Parent;
            TaxOfficeAddressPersisterPro taxOfficeAddressPersisterPro =
                (TaxOfficeAddressPersisterPro)address.Persister;

            taxOfficeAddressPersisterPro.TaxOfficeAddressEntityPro.TaxOfficeId = taxOffice.Id;
            taxOfficeAddressPersisterPro.TaxOfficeAddressEntityPro.AddressType = 2;
        }


        /// <summary>
        /// Copies the source office's data into the office the tax info already holds, rather than
        /// replacing it, and returns that existing target.
        /// </summary>
        public override ITaxOffice SetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType,
            ITaxOffice taxOfficeSource)
        {
            TaxOffice taxOfficeTarget;
        
            switch (taxOfficeType)
            {
                case TaxOfficeType.FinancialOffice:
                    taxOfficeTarget = (TaxOffice)taxInfo.VatTaxOffice;
                    break;

                case TaxOfficeType.WageTaxOffice:
                    taxOfficeTarget = (TaxOffice)taxInfo.WageTaxOffice;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("taxOfficeType");
            }

            taxOfficeTarget.DeepCopyFrom(taxOfficeSource);

            return taxOfficeTarget;
        }


        /// <summary>
        /// Asks the COM DBManager service for the active company's GUID, then loads the matching
        /// company info through the administration manager.
        /// </summary>
        public override ICompanyInfo GetActiveCompanyInfo()
        {

            Framework.IApplication2 application = null;
            LXBASELib.ILXDBManager dbManager = null;
            try
            {
                application = AlternateCompanyPersisterPro.CreateApplicationComObject();

                dbManager = (LXBASELib.ILXDBManager)application.GetService("DBManager");
                string id = dbManager.ActiveCompanyGUID;

                var manager = Instance.GetManager<IAdministrationManager>();
                var companyInfo = manager.LoadCompanyInfoByGuid(id);
                return companyInfo;
            }
            finally
            {
                if (dbManager != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(dbManager);
                }

                if (application != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                }
            }
        }

        /// <summary>
        /// IsDemo selects all default entities; otherwise only the current user's companies are
        /// loaded. Deleted keeps every state; otherwise only State Active passes. With
        /// IsDemo|Deleted, every default entity is returned whatever its state.
        /// </summary>
        public override System.Collections.ObjectModel.ReadOnlyCollection<ICompanyInfo> LoadCompanyInfoList(
            CompanyInfoFilter filter)
        {
            // The loads and the CompanyInfo construction happen inside the scope for Context.
            using (new EntityContextScope(Context))
            {
                IList<CompanyInfoQueryEntity> entities;

                if ((filter & CompanyInfoFilter.IsDemo) != 0)
                {
                    entities = CompanyInfoQueryEntity.LoadEntitiesDefault();
                }
                else
                {
                    entities = CompanyInfoQueryEntity.LoadEntitiesByUser(Instance.User.Id);
                }

                IList<ICompanyInfo> companyList = new List<ICompanyInfo>();

                foreach (CompanyInfoQueryEntity entity in entities)
                {
                    if ((filter & CompanyInfoFilter.Deleted) != 0 || entity.State == (int)EntityState.Active)
                    {
                        CompanyInfo companyInfo = new CompanyInfo(Instance, entity);
                        companyList.Add(companyInfo);
                    }
                }

                return new System.Collections.ObjectModel.ReadOnlyCollection<ICompanyInfo>(companyList);
            }
        }

        /// <summary>
        /// Builds a blank group marked new and attaches the same delete-approval handler used for
        /// loaded groups; groupCollection is not read.
        /// </summary>
        public override IGroup CreateGroup(IGroupCollection groupCollection)
        {
            DefaultPersister<GroupEntity> persister = new DefaultPersister<GroupEntity>();
            Group group = new Group(Instance, persister);

            group.MarkNew();
            group.ApproveDeleteEvent += new EventHandler<ApproveEventArgs>(OnGroupApproveDelete);

            return group;
        }

        public override IGroupCollection GetGroupList(ICompany company)
        {
            // Every GroupEntity row is loaded; the query does not filter by company.
            IList<GroupEntity> entityList = new EntityAccessor<GroupEntity>().LoadEntities();

            GroupCollection groupCollection = new GroupCollection(this);

            foreach (GroupEntity entity in entityList)
            {
                DefaultPersister<GroupEntity> persister = new DefaultPersister<GroupEntity>(entity);
                Group group = new Group(Instance, persister);
                group.ApproveDeleteEvent += new System.EventHandler<ApproveEventArgs>(OnGroupApproveDelete);

                groupCollection.Add(group);
            }

            return groupCollection;
        }

        /// <summary>
        /// Approval starts as Ok. Inside an ambient transaction it stays Ok without a trial.
        /// Otherwise the delete is tried in a TransactionScope that is never completed, so it rolls
        /// back on dispose and only tests whether deletion would succeed. EntityDeleteException
        /// turns the answer into Wait.
        /// </summary>
        private static void OnGroupApproveDelete(object sender, ApproveEventArgs args)
        {
            Group group = (Group)sender;

            args.Approval = Approval.Ok;

            if (System.Transactions.Transaction.Current != null)
            {
                return;
            }

            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    group.Persister.ShallowDelete();
                }
                catch (EntityDeleteException)
                {
                    args.Approval = Approval.Wait;
                }
            }
        }


        /// <summary>
        /// Unlike CreateGroup, no delete-approval handler is attached to employee groups.
        /// </summary>
        public override IEmployeeGroup CreateEmployeeGroup(IEmployeeGroupCollection employeeGroupCollection)
        {
            DefaultPersister<EmployeeGroupEntity> persister = new DefaultPersister<EmployeeGroupEntity>();
            EmployeeGroup employeeGroup = new EmployeeGroup(Instance, persister);

            employeeGroup.MarkNew();

            return employeeGroup;
        }

        public override IEmployeeGroupCollection GetEmployeeGroupList(ICompany company)
        {
            // Every EmployeeGroupEntity row is loaded; company is not used to filter.
            IList<EmployeeGroupEntity> entityList = new EntityAccessor<EmployeeGroupEntity>().LoadEntities();

            EmployeeGroupCollection employeeGroupCollection = new EmployeeGroupCollection(this);

            foreach (EmployeeGroupEntity entity in entityList)
            {
                DefaultPersister<EmployeeGroupEntity> persister = new DefaultPersister<EmployeeGroupEntity>(entity);
                EmployeeGroup employeeGroup = new EmployeeGroup(Instance, persister);

                employeeGroupCollection.Add(employeeGroup);
            }

            return employeeGroupCollection;
        }

        public IGroupCollection GroupList
        {
            get
            {
                return ActiveCompany.GroupList;
            }
        }

        public IEmployeeGroupCollection EmployeeGroupList
        {
            get
            {
                return ActiveCompany.EmployeeGroupList;
            }
        }

    }
}
