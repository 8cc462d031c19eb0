/*
 * Checks how CompanyManager reaches the host. It covers reading the active company's info, opening
 * a second company alongside the active one, and listing companies by filter for the session user.
 */
using System;
using System.Linq;
using Framework;
using Tallatix.BusinessComponents.Administration.Objects;
using Xunit;

namespace Tests
{
    public class ActiveCompanyInfoTests : SampleTest
    {
        /// <summary>
        /// Starts the session on company 2 instead of the default company 1.
        /// </summary>
        public ActiveCompanyInfoTests()
            : base(companyId: 2)
        {
        }

        [Fact]
        public void GetActiveCompanyInfo_AsksTheHostForTheActiveCompany()
        {
            ICompanyInfo info = CompanyManager.GetActiveCompanyInfo();

            // Company 2's Guid is read from index 1 of the host's list.
            Assert.Equal(Example.Host.CompanyGuids[1], info.Guid);
            Assert.Equal("Beispiel AG", info.Name);
        }
    }

    public class HostTests : SampleTest
    {
        [Fact]
        public void OpenAlternateCompany_ShowsTheOtherDatabase_UntilDisposed()
        {
            ICompany alternate = CompanyManager.OpenAlternateCompany(2);
            Assert.Equal("Beispiel AG", alternate.Name);
            Assert.Equal("Marktplatz", alternate.Address.Street);
            Assert.Equal("Muster GmbH", CompanyManager.ActiveCompany.Name);
            // Opening the alternate company records its id on HostStandIn while the active company
            // stays Muster GmbH. Disposing it resets the id to 0, and the same company can then be
            // opened again.
            Assert.Equal(2, HostStandIn.OpenedCompanyId);

            alternate.Dispose();
            Assert.Equal(0, HostStandIn.OpenedCompanyId);
            Assert.Equal("Hauptstraße", CompanyManager.GetAddress(CompanyManager.ActiveCompany).Street);

            using (ICompany again = CompanyManager.OpenAlternateCompany(2))
            {
                Assert.Equal("Beispiel AG", again.Name);
            }
        }

        [Fact]
        public void OpenAlternateCompany_TakesOnlyAnInt32()
        {
            // A long argument is rejected with InvalidCastException, so the company id must be
            // passed as an int.
            Assert.Throws<InvalidCastException>(() => CompanyManager.OpenAlternateCompany(2L));
        }

        [Fact]
        public void LoadCompanyInfoList_FiltersByUserAndState()
        {
            Func<CompanyInfoFilter, string> names = filter =>
                string.Join(",", CompanyManager.LoadCompanyInfoList(filter).Select(info => info.Name));

            // User 1 may open companies 1 and 3, and company 3 is deleted. None yields only
            // company 1, Deleted adds Alt KG, and IsDemo adds Beispiel AG.
            Assert.Equal("Muster GmbH,Beispiel AG", names(CompanyInfoFilter.IsDemo));
            Assert.Equal("Muster GmbH", names(CompanyInfoFilter.None));
            Assert.Equal("Muster GmbH,Alt KG", names(CompanyInfoFilter.Deleted));
        }
    }
}
