using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public enum EmployeeFilter
    {
        /// <summary>Only employees employed in the current month.</summary>
        None,
        NotFilterd
    }

    public enum UserFilter
    {
        Current,
        Global,
        UserId
    }

    public interface IEmployeeQueryInfo
    {
        int Id { get; }
    }

    public interface IGlobalEmployeeManager
    {
        IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(EmployeeFilter employeeFilter);
        IList<int> GetGroupQueryInfoList(UserFilter userFilter, int userId);
        IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(UserFilter userFilter, int userId, EmployeeFilter employeeFilter);
        BindingList<GlobalEmployeeShortInfo> GetEmployeeShortInfoList(EmployeeFilter filter);
    }

    /// <summary>
    /// The employee list of one edition, as the host's employee views use it.
    /// </summary>
    public abstract class GlobalEmployeePlugInBase
    {
        public abstract ProductLine ProductLine { get; }
        public abstract IList<IEmployeeShortInfo> EmployeeShortInfoList { get; }
        public abstract void RenewEmployeeShortInfoList();
        public abstract void RenewEmployeeShortInfo(int employeeId);
        public abstract void AddEmployeeShortInfo(int newEmployeeId);
        public abstract bool CanDeleteEmployee(int employeeId, out string reason);
        public abstract void DeleteEmployee(int employeeId);
    }

    /// <summary>
    /// Employees that a user may see (Id = employee id).
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeUserQueryEntity : IEntityDataHandler, IEmployeeQueryInfo
    {
        private IData _data;

        private EmployeeUserQueryEntity(IEntityContext context)
        {
        }

        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        public int Id { get { return _data.Id; } }

        /// <summary>
        /// The employees assigned to the user directly.
        /// </summary>
        public static IList<EmployeeUserQueryEntity> LoadEntitiesByUserRawTable(int userId)
        {
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add(new SqlParameter(Parameters.UserId, userId));
            return new EntityAccessor<EmployeeUserQueryEntity>().LoadEntities(Commands.ByUserRawTable, parameters);
        }

        /// <summary>
        /// All employees when the user has no group and no employee assigned, else those assigned
        /// directly or in an assigned group or a group below it; unless year and month are -1, only
        /// those employed in that month.
        /// </summary>
        public static IList<EmployeeUserQueryEntity> LoadEntitiesByUserAndDate(int userId, int year, int month)
        {
            System.DateTime? monthBegin = year == -1 ? (System.DateTime?)null : new System.DateTime(year, month, 1);
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add(new SqlParameter(Parameters.UserId, userId));
            parameters.Add(new SqlParameter(Parameters.MonthBegin, monthBegin));
            parameters.Add(new SqlParameter(Parameters.MonthEnd, monthBegin.HasValue ? (object)monthBegin.Value.AddMonths(1) : null));
            return new EntityAccessor<EmployeeUserQueryEntity>().LoadEntities(Commands.ByUserAndDate, parameters);
        }

        public static class Parameters
        {
            public const string UserId = "@UserId";
            public const string MonthBegin = "@MonthBegin";
            public const string MonthEnd = "@MonthEnd";
        }

        public static class Commands
        {
            public const string ByUserRawTable = "SELECT EmployeeId AS Id FROM EmployeeUser WHERE UserId = @UserId";
            public const string ByUserAndDate =
                "WITH RECURSIVE VisibleGroup(Id) AS (SELECT GroupId FROM GroupUser WHERE UserId = @UserId "
                + "UNION SELECT g.Id FROM GroupEntity g JOIN VisibleGroup v ON g.FatherId = v.Id) "
                + "SELECT e.Id FROM Employee e "
                + "WHERE ((NOT EXISTS (SELECT 1 FROM GroupUser WHERE UserId = @UserId) "
                + "AND NOT EXISTS (SELECT 1 FROM EmployeeUser WHERE UserId = @UserId)) "
                + "OR e.Id IN (SELECT EmployeeId FROM EmployeeUser WHERE UserId = @UserId) "
                + "OR e.GroupId IN (SELECT Id FROM VisibleGroup)) "
                + "AND (@MonthBegin IS NULL OR ((e.EmploymentBegin IS NULL OR e.EmploymentBegin < @MonthEnd) "
                + "AND (e.EmploymentEnd IS NULL OR e.EmploymentEnd >= @MonthBegin)))";
        }

        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
        }
    }

    /// <summary>
    /// Groups assigned to a user (Id = group id).
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class GroupUserQueryEntity : IEntityDataHandler
    {
        private IData _data;

        private GroupUserQueryEntity(IEntityContext context)
        {
        }

        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        public int Id { get { return _data.Id; } }

        public static IList<GroupUserQueryEntity> LoadEntitiesDefault(int userId)
        {
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add(new SqlParameter("@UserId", userId));
            return new EntityAccessor<GroupUserQueryEntity>().LoadEntities(Commands.Default, parameters);
        }

        public static class Commands
        {
            public const string Default = "SELECT GroupId AS Id FROM GroupUser WHERE UserId = @UserId";
        }

        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
        }
    }

    /// <summary>
    /// Deletes an employee; the rows that hang on it go with it.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class DeleteEmployeeAction
    {
        private DeleteEmployeeAction()
        {
        }

        public static class Commands
        {
            public const string ByEmployeeId = "DELETE FROM Employee WHERE Id = @EmployeeId";
        }

        public static class Parameters
        {
            public const string EmployeeId = "@EmployeeId";
        }
    }
}
