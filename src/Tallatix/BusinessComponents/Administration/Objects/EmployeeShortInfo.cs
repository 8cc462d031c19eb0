using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    /// <summary>
    /// The short info of one employee, as the employee views show it.
    /// </summary>
    public interface IEmployeeShortInfo
    {
        int EmployeeId { get; }
        string FirstName { get; }
        string LastName { get; }
        int Number { get; }
        string BirthName { get; }
        DateTime? DateOfBirth { get; }
        int Age { get; }
        string Disability { get; }
        string DisabilityClaim { get; }
        string Gender { get; }
        DateTime? EmploymentBegin { get; }
        string EmploymentDuration { get; }
        DateTime? EmploymentEnd { get; }
        string PostalCode { get; }
        string City { get; }
        string Street { get; }
        string State { get; }
        string Country { get; }
        string TelCompany { get; }
        string TelPrivate { get; }
        string EMailCompany { get; }
        string Group { get; }
        string Boss { get; }
        bool DsgvoHidden { get; }
        string Salutation { get; }
        string Title { get; }
        string NamePrefix { get; }
        string NameSupplement { get; }
        string AddressSupplement { get; }
        string TelCompany2 { get; }
        string TelPrivate2 { get; }
        string EMailPrivat { get; }
        string FaxCompany { get; }
        string FaxPrivate { get; }
        string EmploymentEndReason { get; }

        void CopyFrom(IEmployeeShortInfo source);
    }

    public class GlobalEmployeeShortInfo : IEmployeeShortInfo
    {
        public int Id { get; set; }

        public int EmployeeId
        {
            get { return Id; }
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Number { get; set; }
        public string BirthName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public int Age { get; set; }
        public string Disability { get; set; }
        public string DisabilityClaim { get; set; }
        public string Gender { get; set; }
        public DateTime? EmploymentBegin { get; set; }
        public string EmploymentDuration { get; set; }
        public DateTime? EmploymentEnd { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string TelCompany { get; set; }
        public string TelPrivate { get; set; }
        public string EMailCompany { get; set; }
        public string Group { get; set; }
        public string Boss { get; set; }
        public bool DsgvoHidden { get; set; }
        public string Salutation { get; set; }
        public string Title { get; set; }
        public string NamePrefix { get; set; }
        public string NameSupplement { get; set; }
        public string AddressSupplement { get; set; }
        public string TelCompany2 { get; set; }
        public string TelPrivate2 { get; set; }
        public string EMailPrivat { get; set; }
        public string FaxCompany { get; set; }
        public string FaxPrivate { get; set; }
        public string EmploymentEndReason { get; set; }

        public void CopyFrom(IEmployeeShortInfo source)
        {
            Id = source.EmployeeId;
            FirstName = source.FirstName;
            LastName = source.LastName;
            Number = source.Number;
            BirthName = source.BirthName;
            DateOfBirth = source.DateOfBirth;
            Age = source.Age;
            Disability = source.Disability;
            DisabilityClaim = source.DisabilityClaim;
            Gender = source.Gender;
            EmploymentBegin = source.EmploymentBegin;
            EmploymentDuration = source.EmploymentDuration;
            EmploymentEnd = source.EmploymentEnd;
            PostalCode = source.PostalCode;
            City = source.City;
            Street = source.Street;
            State = source.State;
            Country = source.Country;
            TelCompany = source.TelCompany;
            TelPrivate = source.TelPrivate;
            EMailCompany = source.EMailCompany;
            Group = source.Group;
            Boss = source.Boss;
            DsgvoHidden = source.DsgvoHidden;
            Salutation = source.Salutation;
            Title = source.Title;
            NamePrefix = source.NamePrefix;
            NameSupplement = source.NameSupplement;
            AddressSupplement = source.AddressSupplement;
            TelCompany2 = source.TelCompany2;
            TelPrivate2 = source.TelPrivate2;
            EMailPrivat = source.EMailPrivat;
            FaxCompany = source.FaxCompany;
            FaxPrivate = source.FaxPrivate;
            EmploymentEndReason = source.EmploymentEndReason;
        }
    }

    /// <summary>
    /// One row per employee, with the names of its group and its boss.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeShortInfoQueryEntity : IEntityDataHandler
    {
        private IData _data;

        private EmployeeShortInfoQueryEntity(IEntityContext context)
        {
        }

        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        public int Id { get { return _data.Id; } }
        public string FirstName { get { return _data.FirstName; } }
        public string LastName { get { return _data.LastName; } }
        public int Number { get { return _data.Number; } }
        public string BirthName { get { return _data.BirthName; } }
        public DateTime? DateOfBirth { get { return _data.DateOfBirth; } }
        public int Disability { get { return _data.Disability; } }
        public int DisabilityClaim { get { return _data.DisabilityClaim; } }
        public int? Gender { get { return _data.Gender; } }
        public DateTime? EmploymentBegin { get { return _data.EmploymentBegin; } }
        public DateTime? EmploymentEnd { get { return _data.EmploymentEnd; } }
        public string PostalCode { get { return _data.PostalCode; } }
        public string City { get { return _data.City; } }
        public string Street { get { return _data.Street; } }
        public string StreetNumber { get { return _data.StreetNumber; } }
        public string State { get { return _data.State; } }
        public string Country { get { return _data.Country; } }
        public string TelCompany { get { return _data.TelCompany; } }
        public string TelPrivate { get { return _data.TelPrivate; } }
        public string EMailCompany { get { return _data.EMailCompany; } }
        public string Group { get { return _data.Group; } }
        public string Boss { get { return _data.Boss; } }
        public bool bGesperrt { get { return _data.bGesperrt; } }
        public string Salutation { get { return _data.Salutation; } }
        public string Title { get { return _data.Title; } }
        public string NamePrefix { get { return _data.NamePrefix; } }
        public string NameSupplement { get { return _data.NameSupplement; } }
        public string AddressSupplement { get { return _data.AddressSupplement; } }
        public string TelCompany2 { get { return _data.TelCompany2; } }
        public string TelPrivate2 { get { return _data.TelPrivate2; } }
        public string EMailPrivate { get { return _data.EMailPrivate; } }
        public string FaxCompany { get { return _data.FaxCompany; } }
        public string FaxPrivate { get { return _data.FaxPrivate; } }
        public string EmploymentEndReason { get { return _data.EmploymentEndReason; } }

        public static IList<EmployeeShortInfoQueryEntity> LoadEntitiesDefault()
        {
            return new EntityAccessor<EmployeeShortInfoQueryEntity>().LoadEntities(Commands.Default, new SqlParameterCollection());
        }

        public static class Commands
        {
            public const string Default = "SELECT e.*, g.Name AS \"Group\", b.FirstName || ' ' || b.LastName AS Boss FROM Employee e "
                + "LEFT JOIN GroupEntity g ON g.Id = e.GroupId LEFT JOIN Employee b ON b.Id = e.BossId";
        }

        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
            string FirstName { get; set; }
            string LastName { get; set; }
            int Number { get; set; }
            string BirthName { get; set; }
            DateTime? DateOfBirth { get; set; }
            int Disability { get; set; }
            int DisabilityClaim { get; set; }
            int? Gender { get; set; }
            DateTime? EmploymentBegin { get; set; }
            DateTime? EmploymentEnd { get; set; }
            string PostalCode { get; set; }
            string City { get; set; }
            string Street { get; set; }
            string StreetNumber { get; set; }
            string State { get; set; }
            string Country { get; set; }
            string TelCompany { get; set; }
            string TelPrivate { get; set; }
            string EMailCompany { get; set; }
            string Group { get; set; }
            string Boss { get; set; }
            bool bGesperrt { get; set; }
            string Salutation { get; set; }
            string Title { get; set; }
            string NamePrefix { get; set; }
            string NameSupplement { get; set; }
            string AddressSupplement { get; set; }
            string TelCompany2 { get; set; }
            string TelPrivate2 { get; set; }
            string EMailPrivate { get; set; }
            string FaxCompany { get; set; }
            string FaxPrivate { get; set; }
            string EmploymentEndReason { get; set; }
        }
    }
}
