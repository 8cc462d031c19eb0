/*
 * Supplies the Pro product line's employee list to the employee manager by caching short-info
 * records from the session's IGlobalEmployeeManager. The list is built on the first read of
 * EmployeeShortInfoList and is then refreshed in place. RenewEmployeeShortInfoList refills it,
 * RenewEmployeeShortInfo copies one fresh record onto its cached entry, and AddEmployeeShortInfo
 * appends a fetched record. Each lookup asks the manager for the unfiltered list and picks the
 * entry by employee id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    /// <summary>
    /// PlugIn for GlobalEmployeeManager: Pro
    /// </summary>
    public class GlobalEmployeePlugInPro : GlobalEmployeePlugInBase
    {
        #region fields

        /// <summary>
        /// Resolved from the session on first use by EmployeeManager and reused after that.
        /// </summary>
        private IGlobalEmployeeManager _employeeManager;
        /// <summary>
        /// Null until EmployeeShortInfoList is first read; after that the same instance is kept and
        /// refilled, so references already handed out see later refreshes.
        /// </summary>
        private IList<IEmployeeShortInfo> _employeeShortInfoList;

        #endregion fields

        #region properties

        private IGlobalEmployeeManager EmployeeManager
        {
            get
            {
                if (_employeeManager == null)
                {
                    _employeeManager = SessionInstance.Instance.GetManager<IGlobalEmployeeManager>();
                }
                return _employeeManager;
            }
        }

        public override ProductLine ProductLine
        {
            get { return ProductLine.Pro; }
        }

        public override IList<IEmployeeShortInfo> EmployeeShortInfoList
        {
            get
            {
                if (_employeeShortInfoList == null)
                {
                    // The field must be assigned before FillList runs, because FillList clears and
                    // adds to this field directly.
                    _employeeShortInfoList = new List<IEmployeeShortInfo>();
                    FillList();
                }

                return _employeeShortInfoList;
            }
        }



        #endregion properties

        #region methods

        private void FillList()
        {
            // Clearing rather than replacing keeps the list object, so callers that hold it see
            // the new content.
            _employeeShortInfoList.Clear();

            // Each item is cast to GlobalEmployeeShortInfo by the foreach, so an item of another
            // type throws InvalidCastException.
            foreach (GlobalEmployeeShortInfo employeeShortInfo in EmployeeManager.GetEmployeeShortInfoList(EmployeeFilter.None))
            {
                _employeeShortInfoList.Add(employeeShortInfo);
            }
        }

        public override void RenewEmployeeShortInfoList()
        {
            // A list that was never read is left alone; it loads current data on its first read
            // anyway.
            if (_employeeShortInfoList != null)
            {
                FillList();
            }
        }

        public override void RenewEmployeeShortInfo(int employeeId)
        {
            // There is no single-employee query, so the full unfiltered list is fetched and
            // searched by id.
            var employeeShortInfo = EmployeeManager.GetEmployeeShortInfoList(EmployeeFilter.None).FirstOrDefault(si => si.EmployeeId == employeeId);

            if (employeeShortInfo == null)
            {
                throw new ArgumentOutOfRangeException("employeeId");
            }

            // Reading through the property loads the cache first if it was never read.
            IEmployeeShortInfo target = EmployeeShortInfoList.FirstOrDefault(ti => ti.EmployeeId == employeeId);

            if (target == null)
            {
                throw new ArgumentOutOfRangeException("employeeId");
            }

            // The cached object is updated in place, so references to it stay valid.
            target.CopyFrom(employeeShortInfo);
        }

        public override void AddEmployeeShortInfo(int newEmployeeId)
        {
            // An id the manager does not know throws; a known id is appended without checking
            // whether the cache already holds it.
            var employeeShortInfo = EmployeeManager.GetEmployeeShortInfoList(EmployeeFilter.None).FirstOrDefault(si => si.EmployeeId == newEmployeeId);

            if (employeeShortInfo == null)
            {
                throw new ArgumentOutOfRangeException("newEmployeeId");
            }

            EmployeeShortInfoList.Add(employeeShortInfo);
        }

        public override bool CanDeleteEmployee(int employeeId, out string reason)
        {
            // Every id may be deleted, and the reason is always empty.
            reason = string.Empty;
            return true;
        }

        public override void DeleteEmployee(int employeeId)
        {
            // The employee is removed by running the ByEmployeeId command of DeleteEmployeeAction,
            // with the id as its only parameter.
            ActionAccessor<DeleteEmployeeAction> accessor = new ActionAccessor<DeleteEmployeeAction>();
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add(new SqlParameter(DeleteEmployeeAction.Parameters.EmployeeId, employeeId));
            accessor.Execute(DeleteEmployeeAction.Commands.ByEmployeeId, parameters);
        }

        #endregion methods
    }
}
