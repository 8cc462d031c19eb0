/*
 * Starts a session on the folder named in args[0], or on "data", as user 1 with company 1 active,
 * then prints that company's data, its groups and the employee short info list to the console.
 */
using System;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Manager.Pro;
using Tallatix.BusinessComponents.Core.Objects;

namespace Example
{
    /// <summary>
    /// Starts the plug-in as its host would, on the data folder given (default "data"), and prints the
    /// active company with its address and tax offices, its groups and the employee short info list.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            SessionInstance session = Host.Start(args.Length > 0 ? args[0] : "data", 1, new User(1, "admin"));
            // The company is read after Host.Start has passed company 1 to ActiveCompanyChanged.
            ICompany company = session.GetManager<ICompanyManager>().ActiveCompany;

            Console.WriteLine("Company {0}: {1}, {2}", company.Id, company.Name, company.Name2);
            PrintAddress(company.Address);
            Console.WriteLine("VAT id {0}, VAT tax number {1}, wage tax number {2}",
                company.TaxInfo.VatId, company.TaxInfo.VatTaxNumber, company.TaxInfo.WageTaxNumber);
            // The VAT office is printed first and the wage office second, each followed by its
            // address.
            foreach (ITaxOffice taxOffice in new[] { company.TaxInfo.VatTaxOffice, company.TaxInfo.WageTaxOffice })
            {
                Console.WriteLine("Tax office {0} {1}, telephone {2}, e-mail {3}", taxOffice.Number, taxOffice.Name,
                    taxOffice.Telephone, taxOffice.EMail);
                PrintAddress(taxOffice.Address);
            }

            Console.WriteLine("Groups:");
            foreach (IGroup group in company.GroupList)
            {
                // A FatherId of 0 marks a top group.
                Console.WriteLine("  {0} {1} (below {2})", group.Id, group.Name, group.FatherId);
            }

            Console.WriteLine("Employees:");
            // A new GlobalEmployeePlugInPro is built here, and it supplies the list. Gender, Age
            // and EmploymentDuration are strings or values it prepares, not raw columns.
            foreach (IEmployeeShortInfo employee in new GlobalEmployeePlugInPro().EmployeeShortInfoList)
            {
                // {8:d} prints EmploymentBegin as a short date, and a null date prints as empty
                // text.
                Console.WriteLine("  {0} {1} {2}, {3}, {4}, age {5}, {6}, group {7}, since {8:d} ({9})", employee.Number,
                    employee.FirstName, employee.LastName, employee.Gender, employee.Street, employee.Age, employee.City,
                    employee.Group, employee.EmploymentBegin, employee.EmploymentDuration);
            }
        }

        /// <summary>
        /// Prints street, number, postal code and city on one indented line. Country, federal state
        /// and supplement are not printed.
        /// </summary>
        private static void PrintAddress(IAddress address)
        {
            Console.WriteLine("  {0} {1}, {2} {3}", address.Street, address.StreetNumber, address.PostalCode, address.City);
        }
    }
}
