/*
 * Defines a company whose own fields (Id, Name, Name2) live in the persister, seen as
 * CompanyEntity.IData. Its address, tax info, group list and employee group list come from the
 * company manager on first access. Each of them is cached in a field and registered as a child
 * through AddChild, so later reads return the same objects.
 */
using System;
using System.Collections;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface ICompany : IDisposable
    {
        int Id { get; }
        string Name { get; set; }
        string Name2 { get; set; }
        IAddress Address { get; }
        ITaxInfo TaxInfo { get; }
        IGroupCollection GroupList { get; }
        IEmployeeGroupCollection EmployeeGroupList { get; }
    }

    /// <summary>
    /// A company. Its address, tax info and lists are fetched once from the manager and become its
    /// children.
    /// </summary>
    public class Company : BusinessObjectBase, ICompany
    {
        /// <summary>
        /// The constructor takes the manager, and every part is fetched through it.
        /// </summary>
        private readonly ICompanyManager _manager;
        private Address _address;
        private TaxInfo _taxInfo;
        private IGroupCollection _groupList;
        private IEmployeeGroupCollection _employeeGroupList;

        public Company(SessionInstance session, Persister persister, ICompanyManager manager)
            : base(session, persister)
        {
            _manager = manager;
        }

        private CompanyEntity.IData Data
        {
            // The persister must implement CompanyEntity.IData, or any property access throws
            // InvalidCastException.
            get { return (CompanyEntity.IData)Persister; }
        }

        public int Id
        {
            get { return Data.Id; }
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; SetDirty(true); }
        }

        public string Name2
        {
            get { return Data.Name2; }
            set { Data.Name2 = value; SetDirty(true); }
        }

        public IAddress Address
        {
            // The manager must return an Address, or the cast throws InvalidCastException.
            // AddChild's result is what gets cached, so the child is registered only on the first
            // read.
            get { return _address ?? (_address = AddChild((Address)_manager.GetAddress(this))); }
        }

        public ITaxInfo TaxInfo
        {
            get { return _taxInfo ?? (_taxInfo = AddChild((TaxInfo)_manager.GetTaxInfo(this))); }
        }

        public IGroupCollection GroupList
        {
            // Every element of the returned list is registered as a child. An element that is not
            // a BusinessObjectBase makes the foreach cast throw.
            get { return _groupList ?? (_groupList = AddChildren(_manager.GetGroupList(this))); }
        }

        public IEmployeeGroupCollection EmployeeGroupList
        {
            get { return _employeeGroupList ?? (_employeeGroupList = AddChildren(_manager.GetEmployeeGroupList(this))); }
        }

        /// <summary>
        /// Returns the list it was given, so a getter can register and cache it in one expression.
        /// </summary>
        private T AddChildren<T>(T list) where T : IEnumerable
        {
            foreach (BusinessObjectBase child in list)
            {
                AddChild(child);
            }
            return list;
        }
    }

    public static class CompanyEntity
    {
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
            string Name { get; set; }
            string Name2 { get; set; }
        }
    }
}
