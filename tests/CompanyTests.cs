/*
 * Tests the company manager against the sample data. They read the active company (row one), its
 * address, tax numbers and two tax offices, and save changes through Company.Save. They then read
 * the result again through a fresh persister or the manager's getters, so the asserts check what
 * was stored rather than the changed objects. The last test builds an unsaved company and checks
 * that a single Save stores the company and its parts together.
 */
using System;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Manager.Pro;
using Xunit;

namespace Tests
{
    public class CompanyTests : SampleTest
    {
        [Fact]
        public void ActiveCompany_ShowsRowOne_AndSavesAChangeWithModifiedInfo()
        {
            // The row is read before the change so the test can check two things: ModifiedOn grows
            // after Save, and CreatedOn keeps its earlier value.
            CompanyEntityPro before = new CompanyPersisterPro(1).CompanyEntityPro;
            ICompany company = CompanyManager.ActiveCompany;
            Assert.Equal("Muster GmbH", company.Name);
            Assert.Equal("Lohn und Gehalt", company.Name2);

            company.Name = "Muster & Söhne GmbH";
            ((Company)company).Save();

            // A new persister for id 1 reads the row again instead of reusing the changed company
            // object.
            CompanyEntityPro after = new CompanyPersisterPro(1).CompanyEntityPro;
            Assert.Equal("Muster & Söhne GmbH", after.Name);
            // Save is expected to stamp the modifying user as "user1" along with a later
            // ModifiedOn.
            Assert.Equal("user1", after.ModifiedBy);
            Assert.True(after.ModifiedOn > before.ModifiedOn);
            Assert.Equal(before.CreatedOn, after.CreatedOn);
        }

        [Fact]
        public void Address_ShowsTheStoredAddress_AndSavesAChange()
        {
            ICompany company = CompanyManager.ActiveCompany;
            Assert.Equal("Hauptstraße", company.Address.Street);

            company.Address.City = "Potsdam";
            ((Company)company).Save();

            // The city is read back through CompanyManager.GetAddress, not through
            // company.Address, which was changed in memory.
            Assert.Equal("Potsdam", CompanyManager.GetAddress(company).City);
        }

        [Fact]
        public void TaxInfo_ShowsTheTaxNumbers_AndSavesThemToCompanyAndOffices()
        {
            ICompany company = CompanyManager.ActiveCompany;
            Assert.Equal("11/815/08151", company.TaxInfo.VatTaxNumber);
            Assert.Equal("12/815/08152", company.TaxInfo.WageTaxNumber);
            Assert.Equal("DE123456781", company.TaxInfo.VatId);

            company.TaxInfo.VatTaxNumber = "V";
            company.TaxInfo.WageTaxNumber = "W";
            company.TaxInfo.VatId = "DE999";
            ((Company)company).Save();

            ITaxInfo stored = CompanyManager.GetTaxInfo(company);
            // Comparing the three numbers as one array reports all of them in a single failure.
            Assert.Equal(new[] { "V", "W", "DE999" }, new[] { stored.VatTaxNumber, stored.WageTaxNumber, stored.VatId });
        }

        [Fact]
        public void GetTaxOffice_ShowsEachOffice_AndRefusesAnotherType()
        {
            ITaxInfo taxInfo = CompanyManager.ActiveCompany.TaxInfo;

            // FinancialOffice selects the office held as the VAT office; the SetTaxOffice test
            // below checks this with Assert.Same against VatTaxOffice.
            ITaxOffice vat = CompanyManager.GetTaxOffice(taxInfo, TaxOfficeType.FinancialOffice);
            Assert.Equal(new object[] { "Finanzamt Berlin Mitte", 1001, "030 1001", "poststelle1001@finanzamt.example", 0 },
                new object[] { vat.Name, vat.Number, vat.Telephone, vat.EMail, vat.WageTaxRegistrationPeriod });
            ITaxOffice wage = CompanyManager.GetTaxOffice(taxInfo, TaxOfficeType.WageTaxOffice);
            Assert.Equal(new object[] { "Finanzamt Berlin Nord", 1, "Steuerweg", "1002" },
                new object[] { wage.Name, wage.WageTaxRegistrationPeriod, CompanyManager.GetAddress(wage).Street, wage.Address.StreetNumber });

            // A TaxOfficeType of 0 is neither of the two types used above, and GetTaxOffice must
            // reject it with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => CompanyManager.GetTaxOffice(taxInfo, (TaxOfficeType)0));
        }

        [Fact]
        public void SetTaxOffice_CopiesDataAndAddressIntoTheOfficeOfThatType()
        {
            ICompany company = CompanyManager.ActiveCompany;
            ITaxInfo taxInfo = company.TaxInfo;
            // The VAT office's Id is kept so the test can show that SetTaxOffice copies into the
            // existing office. The stored office keeps this Id while taking the wage office's
            // name, number 1002, period 1 and street number.
            int vatId = taxInfo.VatTaxOffice.Id;

            ITaxOffice target = CompanyManager.SetTaxOffice(taxInfo, TaxOfficeType.FinancialOffice, taxInfo.WageTaxOffice);
            ((Company)company).Save();

            ITaxOffice stored = CompanyManager.GetTaxInfo(company).VatTaxOffice;
            // SetTaxOffice returns the office object that the tax info already holds for that
            // type, not the source office or a new one.
            Assert.Same(taxInfo.VatTaxOffice, target);
            Assert.Equal(vatId, stored.Id);
            Assert.Equal(new object[] { "Finanzamt Berlin Nord", 1002, 1, "1002" },
                new object[] { stored.Name, stored.Number, stored.WageTaxRegistrationPeriod, stored.Address.StreetNumber });
        }

        [Fact]
        public void NewCompany_SavedOnce_InsertsItsRowThenItsPartsWithTheirKeys()
        {
            // A persister for id 0 gives a company with no row yet. A single Save must insert the
            // company first so that its address, tax info and office address are stored with its
            // key.
            Company company = new Company(Session, new CompanyPersisterPro(0), CompanyManager);
            company.Name = "Neu GmbH";
            company.Address.Street = "Neuer Weg";
            company.TaxInfo.VatTaxNumber = "V1";
            company.TaxInfo.WageTaxNumber = "W1";
            company.TaxInfo.WageTaxOffice.Address.Street = "Amtsweg";
            company.Save();

            // The expected Id 2 follows the sample's existing company row 1.
            Assert.Equal(2, company.Id);
            Assert.Equal("Neu GmbH", new CompanyPersisterPro(2).CompanyEntityPro.Name);
            Assert.Equal("Neuer Weg", CompanyManager.GetAddress(company).Street);
            ITaxInfo stored = CompanyManager.GetTaxInfo(company);
            Assert.Equal(new[] { "V1", "W1" }, new[] { stored.VatTaxNumber, stored.WageTaxNumber });
            IAddress officeAddress = CompanyManager.GetAddress(stored.WageTaxOffice);
            Assert.Equal("Amtsweg", officeAddress.Street);
            // The casts reach the entity behind the office's address so its AddressType column can
            // be checked.
            Assert.Equal(2, ((TaxOfficeAddressPersisterPro)((Address)officeAddress).Persister).TaxOfficeAddressEntityPro.AddressType);
        }
    }
}
