/*
 * Exercises creating and deleting groups and employee groups through CompanyManager against the
 * sample data from SampleTest, and reads each result back through the company lists. Every test
 * gets its own data folder, so groups created or deleted here do not reach the other tests.
 */
using System.Linq;
using System.Transactions;
using Tallatix.BusinessComponents.Administration.Objects;
using Valvavel.Core.Persistence;
using Xunit;

namespace Tests
{
    public class GroupTests : SampleTest
    {
        /// <summary>
        /// Looks a group up by name in the active company's list. It returns null when no group has
        /// that name, and SingleOrDefault throws if two groups share the name.
        /// </summary>
        private Group StoredGroup(string name)
        {
            return (Group)CompanyManager.GetGroupList(CompanyManager.ActiveCompany).SingleOrDefault(g => g.Name == name);
        }

        [Fact]
        public void CreateGroup_Saved_AppearsInTheGroupLists()
        {
            Group group = (Group)CompanyManager.CreateGroup(CompanyManager.GetGroupList(CompanyManager.ActiveCompany));
            group.Name = "Einkauf";
            group.FatherId = 4;
            group.Save();

            // The four sample groups keep their order and parents. The new group comes last with
            // FatherId 4, which places it below Vertrieb.
            Assert.Equal("Verwaltung/0,Buchhaltung/1,Lohn/2,Vertrieb/0,Einkauf/4",
                string.Join(",", CompanyManager.GroupList.Select(g => g.Name + "/" + g.FatherId)));
            Assert.Equal(group.Id, StoredGroup("Einkauf").Id);
        }

        [Fact]
        public void Delete_RemovesAGroupThatNothingHangsOn()
        {
            Group group = (Group)CompanyManager.CreateGroup(CompanyManager.GroupList);
            group.Name = "Leer";
            group.Save();

            Assert.True(StoredGroup("Leer").Delete());
            Assert.Null(StoredGroup("Leer"));
        }

        [Fact]
        public void Delete_OfAGroupWithEmployeesOrSubgroups_IsAnsweredWait()
        {
            // Vertrieb holds employee 4 and Verwaltung has Buchhaltung below it. Both refusals
            // come back as false rather than as an exception.
            Assert.False(StoredGroup("Vertrieb").Delete());
            Assert.False(StoredGroup("Verwaltung").Delete());

            // Nothing was removed: four groups remain, and the unfiltered employee query still
            // counts four.
            Assert.Equal(4, CompanyManager.GetGroupList(CompanyManager.ActiveCompany).Count());
            Assert.Equal(4, Session.GetManager<IGlobalEmployeeManager>().GetEmployeeQueryInfoList(EmployeeFilter.None).Count);
        }

        [Fact]
        public void Delete_InsideATransaction_IsApprovedAtOnce()
        {
            Group group = StoredGroup("Vertrieb");
            using (new TransactionScope())
            {
                // Inside an ambient transaction the same refusal surfaces as EntityDeleteException
                // instead of false. The scope is disposed without Complete, and the group is still
                // stored afterwards.
                Assert.Throws<EntityDeleteException>(() => group.Delete());
            }
            Assert.NotNull(StoredGroup("Vertrieb"));
        }

        [Fact]
        public void CreateEmployeeGroup_Saved_AppearsInTheEmployeeGroupLists()
        {
            EmployeeGroup employeeGroup = (EmployeeGroup)CompanyManager.CreateEmployeeGroup(
                CompanyManager.GetEmployeeGroupList(CompanyManager.ActiveCompany));
            employeeGroup.Name = "Minijob";
            employeeGroup.Save();

            Assert.Equal(employeeGroup.Id, CompanyManager.GetEmployeeGroupList(CompanyManager.ActiveCompany).Single().Id);
            Assert.Equal("Minijob", CompanyManager.EmployeeGroupList.Single().Name);
        }
    }
}
