/*
 * Prepares a data folder for the plug-in and starts a session on it. Start configures the
 * persistence kernel, registers the company, employee and administration Pro managers and, on a
 * folder with no Global.db yet, writes a sample through MakeSample before it activates the
 * requested company. The sample inserts companies and assignments as plain SQL through Execute. It
 * builds each company's name, address and tax offices through a Company object and saves it, then
 * inserts groups and employees. MakeCompany and MakeGroupsAndEmployees fetch CompanyManagerPro
 * from SessionInstance.Instance, so the managers must be registered before MakeSample runs.
 */
using System;
using System.IO;
using Framework;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Manager.Pro;
using Tallatix.BusinessComponents.Core.Objects;

namespace Example
{
    /// <summary>
    /// The host application's part, which the host itself does for the plug-in: the databases with a
    /// small sample of its data, the active company, the session with its user and the Pro managers.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Position i holds the Guid of company i + 1, so companyId 1 pairs with the first entry.
        /// An id outside 1 to 3 throws IndexOutOfRangeException in Start and in MakeCompany.
        /// </summary>
        public static readonly string[] CompanyGuids =
        {
            "{6F1C7D2A-3B9E-4C51-8A0D-2E7F41B6C901}", "{0B8E5A44-91C2-4D6F-B3A7-5C19E2D87F02}", "{D27A9F13-6E04-4B8C-9F51-A3C6E08B4D03}"
        };

        /// <summary>
        /// Starts on a data folder (a new one gets the sample) with a company active and a user logged in.
        /// </summary>
        public static SessionInstance Start(string dataFolder, int companyId, User user)
        {
            // This check runs before the folder is created and the kernel configured, so a folder
            // that already holds Global.db keeps its data and gets no second sample.
            bool isNew = !File.Exists(Path.Combine(dataFolder, "Global.db"));
            Directory.CreateDirectory(dataFolder);
            // The schema folder is "Schema" beside the assembly that holds Host, not inside the
            // data folder.
            PersistenceKernel.Instance.Configure(dataFolder, Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "Schema"));

            SessionInstance session = SessionInstance.Start(user);
            session.RegisterManager(new AdministrationManagerPro());
            session.RegisterManager(new CompanyManagerPro());
            session.RegisterManager(new EmployeeManagerPro());

            // The sample is written after the managers are registered, because MakeCompany and
            // MakeGroupsAndEmployees look CompanyManagerPro up on the session.
            if (isNew)
            {
                MakeSample();
            }

            // MakeSample leaves whichever company it touched last active, so the requested one is
            // activated here on every start and the company manager is then told of the change.
            HostStandIn.ActivateCompany(companyId, CompanyGuids[companyId - 1]);
            session.GetManager<ICompanyManager>().ActiveCompanyChanged(companyId);
            return session;
        }

        /// <summary>
        /// Runs a command with the values @p0, @p1, ... on the database that holds T.
        /// </summary>
        public static void Execute<T>(string command, params object[] values)
        {
            // Value i is bound as @p{i}. For example, Execute(cmd, 5, 2) binds @p0 = 5 and @p1 =
            // 2. A command may use one name several times, as the CompanyUser and tax office
            // inserts do, and the type T picks the database that runs it.
            SqlParameterCollection parameters = new SqlParameterCollection();
            for (int i = 0; i < values.Length; i++)
            {
                parameters.Add(new SqlParameter("@p" + i, values[i]));
            }
            new ActionAccessor<T>().Execute(command, parameters);
        }

        private static void MakeSample()
        {
            string[] names = { "Muster GmbH", "Beispiel AG", "Alt KG" };
            for (int i = 0; i < names.Length; i++)
            {
                // The ids are 1 to 3 and the third company (i == 2) is stored with the Deleted
                // state. State is written as the int value of EntityState.
                Execute<CompanyInfoQueryEntity>("INSERT INTO Company (Id, Guid, Name, State) VALUES (@p0, @p1, @p2, @p3)",
                    i + 1, CompanyGuids[i], names[i], (int)(i == 2 ? EntityState.Deleted : EntityState.Active));
            }
            // User 1 may open the first and the deleted company.
            Execute<CompanyInfoQueryEntity>("INSERT INTO CompanyUser (CompanyId, UserId) VALUES (@p0, @p2), (@p1, @p2)", 1, 3, 1);

            // The groups and employees go to the company made last, company 1.
            MakeCompany(2, names[1], "Marktplatz", "80331", "München");
            MakeCompany(1, names[0], "Hauptstraße", "10115", "Berlin");
            // MakeGroupsAndEmployees runs after the second MakeCompany call. Company 2 therefore
            // gets no groups or employees.
            MakeGroupsAndEmployees();
        }

        /// <summary>
        /// The company is activated before the Company object is built, so its rows go to that
        /// company. The tax values are built from the id: for id 1, VatId is "DE123456781", the VAT
        /// office number is 1001 and the wage office number is 1002.
        /// </summary>
        private static void MakeCompany(int id, string name, string street, string postalCode, string city)
        {
            HostStandIn.ActivateCompany(id, CompanyGuids[id - 1]);
            CompanyManagerPro manager = SessionInstance.Instance.GetManager<CompanyManagerPro>();
            using (Company company = new Company(SessionInstance.Instance, new CompanyPersisterPro(0), manager))
            {
                company.Name = name;
                company.Name2 = "Lohn und Gehalt";
                SetAddress(company.Address, street, "1", postalCode, city);
                company.TaxInfo.VatId = "DE12345678" + id;
                company.TaxInfo.VatTaxNumber = id + "1/815/08151";
                company.TaxInfo.WageTaxNumber = id + "2/815/08152";
                SetTaxOffice(company.TaxInfo.VatTaxOffice, "Finanzamt " + city + " Mitte", id * 1000 + 1, 0);
                SetTaxOffice(company.TaxInfo.WageTaxOffice, "Finanzamt " + city + " Nord", id * 1000 + 2, 1);
                company.Save();
                // Saving the tax info marked the company again for its VatId.
                company.Save();

                // This runs after both saves, so each tax office already has the Id used as the
                // key here. Each office gets two rows that share @p0: type 3 with "030 " plus the
                // office number, and type 8 with a mail value built from the number.
                foreach (ITaxOffice taxOffice in new[] { company.TaxInfo.VatTaxOffice, company.TaxInfo.WageTaxOffice })
                {
                    Execute<TaxOfficeCommEntityPro>("INSERT INTO TaxOfficeCommEntityPro (TaxOfficeId, CommType, CommValue) "
                        + "VALUES (@p0, @p1, @p2), (@p0, @p3, @p4)", taxOffice.Id, 3, "030 " + taxOffice.Number, 8,
                        "poststelle" + taxOffice.Number + "@finanzamt.example");
                }
            }
        }

        /// <summary>
        /// The office number also becomes the street number of the office address. For example,
        /// office 2002 gets "2002".
        /// </summary>
        private static void SetTaxOffice(ITaxOffice taxOffice, string name, int number, int registrationPeriod)
        {
            taxOffice.Name = name;
            taxOffice.Number = number;
            taxOffice.WageTaxRegistrationPeriod = registrationPeriod;
            SetAddress(taxOffice.Address, "Steuerweg", number.ToString(), "10117", "Berlin");
        }

        /// <summary>
        /// Country is set to 49 on every address, and FederalState and AddressSupplement are left
        /// untouched.
        /// </summary>
        private static void SetAddress(IAddress address, string street, string streetNumber, string postalCode, string city)
        {
            address.Street = street;
            address.StreetNumber = streetNumber;
            address.PostalCode = postalCode;
            address.City = city;
            address.Country = 49;
        }

        /// <summary>
        /// Groups A, A1 below A, A2 below A1 and B, an employee in each, one who left last year and one
        /// who starts next year; user 5 sees group A1 and employee 4 of B, user 6 has no assignment.
        /// </summary>
        private static void MakeGroupsAndEmployees()
        {
            CompanyManagerPro manager = SessionInstance.Instance.GetManager<CompanyManagerPro>();
            string[] groupNames = { "Verwaltung", "Buchhaltung", "Lohn", "Vertrieb" };
            // Each FatherId names an earlier group by its position plus one, and 0 marks a top
            // group. This relies on the groups getting ids 1 to 4 in creation order.
            int[] fathers = { 0, 1, 2, 0 };
            for (int i = 0; i < groupNames.Length; i++)
            {
                Group group = (Group)manager.CreateGroup(null);
                group.Name = groupNames[i];
                group.FatherId = fathers[i];
                group.Save();
            }

            // Dates are taken relative to today, so one employee has always left last year and one
            // always starts next year.
            int year = DateTime.Today.Year;
            object[][] employees =
            {
                new object[] { "Erika", "Mustermann", 1, new DateTime(1980, 3, 14), 1, new DateTime(2015, 1, 1), null },
                new object[] { "Max", "Beispiel", 2, new DateTime(1975, 11, 2), 0, new DateTime(2018, 4, 15), null },
                new object[] { "Alex", "Lohmann", 3, new DateTime(1990, 7, 30), 2, new DateTime(2020, 9, 1), null },
                new object[] { "Sven", "Verkauf", 4, new DateTime(1985, 5, 5), 0, new DateTime(2019, 2, 1), null },
                new object[] { "Paula", "Fort", 3, new DateTime(1970, 1, 20), 1, new DateTime(2010, 1, 1), new DateTime(year - 1, 6, 30) },
                new object[] { "Nina", "Neu", 2, new DateTime(2000, 12, 24), 3, new DateTime(year + 1, 1, 1), null },
            };
            for (int i = 0; i < employees.Length; i++)
            {
                object[] e = employees[i];
                // Employee i gets id i + 1 and number 100 + i. Employee 1 has no street number and
                // no boss, every other employee has employee 1 as boss, and only employee 3 has
                // Disability 1. The (object) cast gives the conditional a common type with null.
                Execute<EmployeeShortInfoQueryEntity>("INSERT INTO Employee (Id, Number, FirstName, LastName, GroupId, DateOfBirth, Gender, "
                    + "EmploymentBegin, EmploymentEnd, Street, StreetNumber, PostalCode, City, Disability, BossId) "
                    + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                    i + 1, 100 + i, e[0], e[1], e[2], e[3], e[4], e[5], e[6], "Lindenallee", i == 0 ? null : (i + 1).ToString(), "10115", "Berlin",
                    i == 2 ? 1 : 0, i == 0 ? null : (object)1);
            }
            // User 6 has no GroupUser or EmployeeUser row. LoadEntitiesByUserAndDate therefore
            // returns every employee for that user.
            Execute<EmployeeShortInfoQueryEntity>("INSERT INTO GroupUser (UserId, GroupId) VALUES (@p0, @p1)", 5, 2);
            Execute<EmployeeShortInfoQueryEntity>("INSERT INTO EmployeeUser (UserId, EmployeeId) VALUES (@p0, @p1)", 5, 4);
        }
    }
}
