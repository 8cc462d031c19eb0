/*
 * Tests the global employee manager and the Pro plug-in against the sample's groups and employees,
 * with the session's user set to 5. Ids sorts and joins ids, so the asserts do not depend on the
 * order the manager returns. The queries are checked for user assignment, for the Global filter
 * and for EmployeeFilter.None against NotFilterd. Some tests change rows directly through
 * Host.Execute before reading, to check how the short info turns stored values into words. The
 * plug-in test keeps one list throughout to show which calls change it in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Example;
using Tallatix.BC.Administration.Objects.Manager.Pro;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Manager.Pro;
using Tallatix.BusinessComponents.Core.Objects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The session's user is user 5: group 2 (with group 3 below it) and employee 4 are assigned to it.
    /// </summary>
    public class EmployeeTests : SampleTest
    {
        /// <summary>
        /// User 5 becomes the session's user, so UserFilter.Current and the overloads without a
        /// user argument answer for user 5.
        /// </summary>
        public EmployeeTests()
            : base(userId: 5)
        {
        }

        private IGlobalEmployeeManager EmployeeManager
        {
            get { return Session.GetManager<IGlobalEmployeeManager>(); }
        }

        /// <summary>
        /// For ids 3 and 2 this gives "2,3", whatever order the list came in.
        /// </summary>
        private static string Ids(IEnumerable<int> ids)
        {
            return string.Join(",", ids.OrderBy(id => id));
        }

        [Fact]
        public void GetGroupQueryInfoList_GivesAssignedGroupsAndThoseBelow_OrAllWithoutAssignment()
        {
            // User 5 has group 2 and group 3 below it. UserFilter.Current with 0 gives the same
            // result because the session user is 5. User 6, and user 5 under UserFilter.Global,
            // are expected to get all four groups.
            Assert.Equal("2,3", Ids(EmployeeManager.GetGroupQueryInfoList(UserFilter.UserId, 5)));
            Assert.Equal("2,3", Ids(EmployeeManager.GetGroupQueryInfoList(UserFilter.Current, 0)));
            Assert.Equal("1,2,3,4", Ids(EmployeeManager.GetGroupQueryInfoList(UserFilter.UserId, 6)));
            Assert.Equal("1,2,3,4", Ids(EmployeeManager.GetGroupQueryInfoList(UserFilter.Global, 5)));
        }

        [Fact]
        public void GetEmployeeQueryInfoList_GivesVisibleEmployees_ThisMonthUnlessNotFiltered()
        {
            Func<UserFilter, int, EmployeeFilter, string> ids = (user, userId, filter) =>
                Ids(EmployeeManager.GetEmployeeQueryInfoList(user, userId, filter).Select(info => info.Id));

            // For user 5, NotFilterd gives employees 2 to 6 and None narrows them to 2, 3 and 4.
            // User 6 also sees employee 1, and Global for user 5 gives 1 to 4 under None.
            Assert.Equal("2,3,4,5,6", ids(UserFilter.UserId, 5, EmployeeFilter.NotFilterd));
            Assert.Equal("2,3,4", ids(UserFilter.UserId, 5, EmployeeFilter.None));
            Assert.Equal("1,2,3,4,5,6", ids(UserFilter.UserId, 6, EmployeeFilter.NotFilterd));
            Assert.Equal("1,2,3,4", ids(UserFilter.Global, 5, EmployeeFilter.None));
            // The overload without user arguments is expected to match user 5 with None.
            Assert.Equal("2,3,4", Ids(EmployeeManager.GetEmployeeQueryInfoList(EmployeeFilter.None).Select(info => info.Id)));
        }

        [Fact]
        public void GetEmployeeShortInfoList_MapsTheVisibleEmployeesOfThisMonth()
        {
            List<GlobalEmployeeShortInfo> list = EmployeeManager.GetEmployeeShortInfoList(EmployeeFilter.None).ToList();

            Assert.Equal("2,3,4", Ids(list.Select(info => info.Id)));
            GlobalEmployeeShortInfo max = list[0];
            DateTime birth = new DateTime(1975, 11, 2);
            // The age counts whole years since 2 November 1975 and subtracts one while this year's
            // birthday is still ahead. For example, in year Y before 2 November it is Y − 1975 −
            // 1.
            Assert.Equal(DateTime.Today.Year - 1975 - (DateTime.Today < birth.AddYears(DateTime.Today.Year - 1975) ? 1 : 0), max.Age);
            Assert.Equal(new object[] { "Max", "Beispiel", 101, "männlich", "nein", "Lindenallee 2", "Buchhaltung", "Erika Mustermann", false },
                new object[] { max.FirstName, max.LastName, max.Number, max.Gender, max.Disability, max.Street, max.Group, max.Boss, max.DsgvoHidden });
            // The expected duration comes from the calculator itself for a start of 15 April 2018,
            // so the assert does not need a value that changes with today's date.
            Assert.Equal(EmploymentDurationCalculator.GetEmploymentDuration(new DateTime(2018, 4, 15), DateTime.Today), max.EmploymentDuration);
            Assert.Equal(new[] { "divers", "ja" }, new[] { list[1].Gender, list[1].Disability });
        }

        [Fact]
        public void GetEmployeeShortInfoList_WordsForGenderStreetAndLock()
        {
            // Parameters bind in order as @p0, @p1, @p2. This sets a null gender and bGesperrt 1
            // on employee 2, gender 7 on employee 4, and gender 3 with an empty street number on
            // employee 3.
            Host.Execute<EmployeeShortInfoQueryEntity>("UPDATE Employee SET Gender = @p0, bGesperrt = @p1 WHERE Id = @p2", null, 1, 2);
            Host.Execute<EmployeeShortInfoQueryEntity>("UPDATE Employee SET Gender = @p0 WHERE Id = @p1", 7, 4);
            Host.Execute<EmployeeShortInfoQueryEntity>("UPDATE Employee SET Gender = @p0, StreetNumber = @p1 WHERE Id = @p2", 3, "", 3);

            List<GlobalEmployeeShortInfo> list = EmployeeManager.GetEmployeeShortInfoList(EmployeeFilter.None).ToList();

            // The expected words are given in list order, not by employee id.
            Assert.Equal(new[] { "weiblich", "unbestimmt", "weiblich" }, list.Select(info => info.Gender));
            Assert.True(list[0].DsgvoHidden);
            // With its StreetNumber emptied, the street is expected as the bare name, not
            // "Lindenallee 2" as before.
            Assert.Equal("Lindenallee", list[1].Street);
        }

        [Fact]
        public void PlugIn_FillsRenewsAddsAndDeletes()
        {
            GlobalEmployeePlugInPro plugIn = new GlobalEmployeePlugInPro();
            Assert.Equal(ProductLine.Pro, plugIn.ProductLine);
            // The same list object is read again after each call below, so renewing, adding and
            // reloading must change it in place.
            IList<IEmployeeShortInfo> list = plugIn.EmployeeShortInfoList;
            Assert.Equal("2,3,4", Ids(list.Select(info => info.EmployeeId)));

            IEmployeeShortInfo max = list.Single(info => info.EmployeeId == 2);
            Host.Execute<EmployeeShortInfoQueryEntity>("UPDATE Employee SET LastName = @p0 WHERE Id = @p1", "Muster", 2);
            // Renewing updates the existing entry: max shows the new last name, and Assert.Same
            // shows no new object replaced it.
            plugIn.RenewEmployeeShortInfo(2);
            Assert.Equal("Muster", max.LastName);
            Assert.Same(max, list.Single(info => info.EmployeeId == 2));

            // Employee 7 is inserted into group 3, which is visible to user 5, so
            // AddEmployeeShortInfo appends it. Employee 1 is not visible to user 5, and employee
            // 99 does not exist; both are refused with ArgumentOutOfRangeException.
            Host.Execute<EmployeeShortInfoQueryEntity>("INSERT INTO Employee (Id, FirstName, GroupId) VALUES (@p0, @p1, @p2)", 7, "Ole", 3);
            plugIn.AddEmployeeShortInfo(7);
            Assert.Equal("Ole", list.Last().FirstName);
            Assert.Throws<ArgumentOutOfRangeException>(() => plugIn.AddEmployeeShortInfo(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => plugIn.RenewEmployeeShortInfo(99));

            string reason;
            // When deletion is allowed, the reason comes back as an empty string, not null.
            Assert.True(plugIn.CanDeleteEmployee(4, out reason));
            Assert.Equal(string.Empty, reason);
            plugIn.DeleteEmployee(4);
            // Employee 4 was user 5's assigned employee, so deleting it must also remove that
            // assignment.
            Assert.Empty(EmployeeUserQueryEntity.LoadEntitiesByUserRawTable(5));
            plugIn.RenewEmployeeShortInfoList();
            // Reloading the whole list drops employee 4 and keeps the added employee 7.
            Assert.Equal("2,3,7", Ids(list.Select(info => info.EmployeeId)));
        }
    }
}
