/*
 * Builds employee and group visibility lists for a user, plus flattened short-info rows for
 * display. A UserFilter is turned into a user id: Current uses the session user or 0, Global uses
 * 0, and UserId keeps the passed id. GetGroupQueryInfoList marks every group visible when the user
 * has no group or employee assignments. Otherwise it marks only the assigned groups and their
 * descendants. GetEmployeeShortInfoList keeps only short-info rows whose ids appear in the current
 * user's employee query list, then converts each into a GlobalEmployeeShortInfo with German
 * display texts, age and employment duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.Objects.Pro;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BC.Administration.Objects.Manager.Pro;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    public class EmployeeManagerPro : BusinessObjectManagerBase, IGlobalEmployeeManager
    {
        /// <summary>
        /// Counts whole years, less one if this year's birthday is still ahead. E.g. born month 6
        /// day 15, on month 6 day 14 the year difference 34 gives 33, and on day 15 it gives 34. A
        /// 29 February birthday counts from 1 March in non-leap years.
        /// </summary>
        static int GetAge(DateTime birth)
        {
            DateTime now = DateTime.Now;

            if (now.Month < birth.Month || (now.Month == birth.Month && now.Day < birth.Day))
            {
                return now.Year - birth.Year - 1;
            }
            else
            {
                return now.Year - birth.Year;
            }
        }

        static String GetEmploymentDuration(DateTime begin, DateTime end)
        {
            return EmploymentDurationCalculator.GetEmploymentDuration(begin, end);
        }

        public IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(EmployeeFilter employeeFilter)
        {
            return this.GetEmployeeQueryInfoList(UserFilter.Current,0, employeeFilter);
        }

        /// <summary>
        /// The userId argument only matters for UserFilter.UserId; the other filters overwrite it.
        /// </summary>
        public IList<int> GetGroupQueryInfoList(UserFilter userFilter,int userId)
        {
            switch (userFilter)
            {
                case UserFilter.Current:
                    userId = SessionInstance.Instance.User == null ? 0 : SessionInstance.Instance.User.Id;
                    break;

                case UserFilter.Global:
                    userId = 0;
                    break;

                case UserFilter.UserId:
                    break;
            }

            IList<EmployeeUserQueryEntity> emplUserEntities = EmployeeUserQueryEntity.LoadEntitiesByUserRawTable(userId);
            IList<GroupUserQueryEntity> groupEntities = GroupUserQueryEntity.LoadEntitiesDefault(userId);

            var allGroups = SessionInstance.Instance.GetManager<ICompanyManager>().ActiveCompany.GroupList;

            Dictionary<int, bool> groupStatusDict = new Dictionary<int, bool>();
            foreach (var item in allGroups)
            {
                // Each group starts with the same flag: true only when the user has neither group
                // nor employee assignments, which makes every group visible; otherwise false until
                // set below.
                groupStatusDict[item.Id] = (groupEntities.Count == 0 && emplUserEntities.Count == 0);
            }

            var allGroupsList = allGroups.Cast<IGroup>().ToList();

            // setze zuweisung für gruppe
            foreach(var groupId in groupEntities.Select(entity => entity.Id))
            {
                // An assigned group id absent from the active company's list is still added and
                // returned.
                groupStatusDict[groupId] = true;
                // setze zuweisung für direkte kinder
                AddChilds(allGroupsList, groupId, groupStatusDict);
            }

            return groupStatusDict.Where(groupStatus => groupStatus.Value).Select(groupStatus => groupStatus.Key).ToList();
        }

        /// <summary>
        /// Recurses through FatherId, so all descendants are marked, not only direct children;
        /// groups with FatherId 0 are roots and never match.
        /// </summary>
        private static void AddChilds(IEnumerable<IGroup> allGroups, int groupId, Dictionary<int, bool> groupStatusDict)
        {
            // The list is materialised once and handed down, so deeper calls do not rebuild it.
            IList<IGroup> allGroupsList = allGroups as IList<IGroup> ?? allGroups.ToList();

            foreach (IGroup group in allGroupsList)
            {
                if (group.FatherId != 0 && group.FatherId == groupId)
                {
                    // Caller of recursive method has to set the own status
                    AddChilds(allGroupsList, group.Id, groupStatusDict);
                    groupStatusDict[group.Id] = true;
                }
            }
        }

        /// <summary>
        /// NotFilterd passes -1 for year and month; any other filter passes the current year and
        /// month to the query.
        /// </summary>
        public IList<IEmployeeQueryInfo> GetEmployeeQueryInfoList(UserFilter userFilter, int userId, EmployeeFilter employeeFilter)
        {
            switch(userFilter)
            {
                case UserFilter.Current:
                    userId = SessionInstance.Instance.User == null ? 0 : SessionInstance.Instance.User.Id;
                    break;

                case UserFilter.Global:
                    userId = 0;
                    break;

                case UserFilter.UserId:
                    break;
            }
     
            IList<EmployeeUserQueryEntity> entityList = EmployeeUserQueryEntity.LoadEntitiesByUserAndDate(userId,
                employeeFilter == EmployeeFilter.NotFilterd ? -1 : DateTime.Now.Year,
                employeeFilter == EmployeeFilter.NotFilterd ? -1 : DateTime.Now.Month);

            // Each entity is cast to IEmployeeQueryInfo, so the entity type must implement that
            // interface.
            return entityList.Cast<IEmployeeQueryInfo>().ToList();
        }

        public System.ComponentModel.BindingList<GlobalEmployeeShortInfo> GetEmployeeShortInfoList(EmployeeFilter filter)
        {
            // Wir brauchen nur Kurzinfos (Query)
            IList<EmployeeShortInfoQueryEntity> entityList = EmployeeShortInfoQueryEntity.LoadEntitiesDefault();

            // Alle vom DSGVO-User freigegebenen Mitarbeiter der aktuellen Firma
            var employeeInfoList = GetEmployeeQueryInfoList(UserFilter.Current, 0, filter);

            // Item.Id kann ohne Overhead ermittelt werden
            var allowedIdList = employeeInfoList.Select(item => item.Id).ToList();

            // Only employees whose id appears in the current user's query list, built with the
            // same filter, are kept.
            IEnumerable<EmployeeShortInfoQueryEntity> resultEntities = entityList.Where(e =>
            {
                return allowedIdList.Contains(e.Id);
            });

            System.ComponentModel.BindingList<GlobalEmployeeShortInfo> result = new System.ComponentModel.BindingList<GlobalEmployeeShortInfo>();

            foreach (EmployeeShortInfoQueryEntity entity in resultEntities)
            {
                // konvertieren von EntityInfo - Services senden keine Entitäten, geht auch vom Speicherplatz her nicht ...
                GlobalEmployeeShortInfo result2 = new GlobalEmployeeShortInfo();
                result2.Id = entity.Id;
                result2.FirstName = entity.FirstName;
                result2.LastName = entity.LastName;
                result2.Number = entity.Number;
                result2.BirthName = entity.BirthName;
                result2.DateOfBirth = entity.DateOfBirth;
                // Age is set only when a birth date exists; the MinValue fallback is never reached
                // because of this check.
                if( entity.DateOfBirth != null )
                {
                    var birthDate = entity.DateOfBirth ?? DateTime.MinValue;
                    result2.Age = GetAge(birthDate);
                }
                // 0 maps to "nein" and any other value to "ja"; DisabilityClaim below follows the
                // same rule.
                result2.Disability = entity.Disability == 0 ? "nein" : "ja";

                result2.DisabilityClaim = entity.DisabilityClaim == 0 ? "nein" : "ja";

                if (entity.Gender != null)
                {
                    // Codes 0 to 3 map to their texts; any other code, and a missing gender, fall
                    // back to "weiblich".
                    switch (entity.Gender)
                    {
                        case 0:
                            result2.Gender = "männlich";
                            break;
                        case 1:
                            result2.Gender = "weiblich";
                            break;
                        case 2:
                            result2.Gender = "divers";
                            break;
                        case 3:
                            result2.Gender = "unbestimmt";
                            break;
                        default:
                            result2.Gender = "weiblich";
                            break;
                    }
                }
                else
                {
                    result2.Gender = "weiblich";
                }

                result2.EmploymentBegin = entity.EmploymentBegin;
                
                // Dauer von Beginn bis Ende bzw. heute
                if (entity.EmploymentBegin != null)
                {
                    var employmentBegin = entity.EmploymentBegin ?? DateTime.MinValue;
                    // An employment with no end date is measured up to today.
                    var employmentEnd = entity.EmploymentEnd ?? DateTime.Today;
                    result2.EmploymentDuration = GetEmploymentDuration(employmentBegin, employmentEnd);
                }

                result2.EmploymentEnd = entity.EmploymentEnd;

                result2.PostalCode = entity.PostalCode;

                result2.City = entity.City;

                // Street and number are joined by one space; without a number the street stands
                // alone.
                if (!String.IsNullOrEmpty(entity.StreetNumber))
                {
                    result2.Street = String.Format("{0} {1}", entity.Street, entity.StreetNumber);
                }
                else
                {
                    result2.Street = entity.Street;
                }

                result2.State = entity.State;
                result2.Country = entity.Country;

                result2.TelCompany = entity.TelCompany;
                result2.TelPrivate = entity.TelPrivate;
                result2.EMailCompany = entity.EMailCompany;
                result2.Group = entity.Group;
                result2.Boss = entity.Boss;

                // DsgvoHidden takes the entity's bGesperrt value.
                result2.DsgvoHidden = entity.bGesperrt;

                // Neue Felder die bisher im Browser nicht erschienen sind, aber brauch der Mapper manchmal
                result2.Salutation = entity.Salutation;
                result2.Title = entity.Title;
                result2.NamePrefix = entity.NamePrefix;
                result2.NameSupplement = entity.NameSupplement;
                result2.AddressSupplement = entity.AddressSupplement;
                result2.TelCompany2 = entity.TelCompany2;
                result2.TelPrivate2 = entity.TelPrivate2;
                result2.EMailPrivat = entity.EMailPrivate;
                result2.FaxCompany = entity.FaxCompany;
                result2.FaxPrivate = entity.FaxPrivate;
                result2.EmploymentEndReason = entity.EmploymentEndReason;

                result.Add(result2);
            }

            return result;
        }
    }
}
