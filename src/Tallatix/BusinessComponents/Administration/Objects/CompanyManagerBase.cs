/*
 * Declares what the host needs from a company manager: the active company, opening another
 * company, the parts of a company and its tax offices, company info lists, and group creation and
 * lookup. CompanyManagerBase implements only ActiveCompany itself, as a settable property, and
 * leaves every other member abstract for the edition's manager.
 */
using System.Collections.ObjectModel;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ICompanyManager
    {
        ICompany ActiveCompany { get; }
        /// <summary>
        /// Host.Start passes an int company id here, boxed as object.
        /// </summary>
        void ActiveCompanyChanged(object companyId);
        ICompany OpenAlternateCompany(object companyId);
        /// <summary>
        /// GetAddress has two overloads, one for a company and one for a tax office.
        /// Company.Address calls the company overload and casts the result to Address.
        /// </summary>
        IAddress GetAddress(ICompany company);
        ITaxInfo GetTaxInfo(ICompany company);
        ITaxOffice GetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType);
        IAddress GetAddress(ITaxOffice taxOffice);
        /// <summary>
        /// The office's values are taken from taxOfficeSource, and the office that was set is
        /// returned.
        /// </summary>
        ITaxOffice SetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType, ITaxOffice taxOfficeSource);
        ICompanyInfo GetActiveCompanyInfo();
        ReadOnlyCollection<ICompanyInfo> LoadCompanyInfoList(CompanyInfoFilter filter);
        /// <summary>
        /// Host passes a null collection here when it makes the sample groups.
        /// </summary>
        IGroup CreateGroup(IGroupCollection groupCollection);
        IGroupCollection GetGroupList(ICompany company);
        IEmployeeGroup CreateEmployeeGroup(IEmployeeGroupCollection employeeGroupCollection);
        IEmployeeGroupCollection GetEmployeeGroupList(ICompany company);
    }

    /// <summary>
    /// Exposes the two group lists on their own, apart from the company.
    /// </summary>
    public interface IGroupManager
    {
        IGroupCollection GroupList { get; }
        IEmployeeGroupCollection EmployeeGroupList { get; }
    }

    /// <summary>
    /// Holds the active company; the edition's manager makes the companies and their parts.
    /// </summary>
    public abstract class CompanyManagerBase : BusinessObjectManagerBase, ICompanyManager
    {
        /// <summary>
        /// The setter is public and the base never assigns it. ActiveCompany stays null until an
        /// implementation or caller sets it.
        /// </summary>
        public ICompany ActiveCompany { get; set; }

        public abstract void ActiveCompanyChanged(object companyId);
        public abstract ICompany OpenAlternateCompany(object companyId);
        public abstract IAddress GetAddress(ICompany company);
        public abstract ITaxInfo GetTaxInfo(ICompany company);
        public abstract ITaxOffice GetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType);
        public abstract IAddress GetAddress(ITaxOffice taxOffice);
        public abstract ITaxOffice SetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType, ITaxOffice taxOfficeSource);
        public abstract ICompanyInfo GetActiveCompanyInfo();
        public abstract ReadOnlyCollection<ICompanyInfo> LoadCompanyInfoList(CompanyInfoFilter filter);
        public abstract IGroup CreateGroup(IGroupCollection groupCollection);
        public abstract IGroupCollection GetGroupList(ICompany company);
        public abstract IEmployeeGroup CreateEmployeeGroup(IEmployeeGroupCollection employeeGroupCollection);
        public abstract IEmployeeGroupCollection GetEmployeeGroupList(ICompany company);
    }
}
