using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public interface IAdministrationManager
    {
        ICompanyInfo LoadCompanyInfoByGuid(string guid);
    }

    public abstract class AdministrationManagerBase : BusinessObjectManagerBase, IAdministrationManager
    {
        /// <summary>
        /// The company of the global database with this Guid, or null.
        /// </summary>
        public ICompanyInfo LoadCompanyInfoByGuid(string guid)
        {
            using (new EntityContextScope(Context))
            {
                CompanyInfoQueryEntity entity = CompanyInfoQueryEntity.LoadEntitiesDefault().FirstOrDefault(e => e.Guid == guid);
                return entity == null ? null : new CompanyInfo(Instance, entity);
            }
        }
    }

    [Flags]
    public enum CompanyInfoFilter
    {
        None = 0,
        IsDemo = 1,
        Deleted = 2
    }

    public enum EntityState
    {
        Active,
        Deleted
    }

    public interface ICompanyInfo
    {
        int Id { get; }
        string Guid { get; }
        string Name { get; }
    }

    public class CompanyInfo : ICompanyInfo
    {
        public CompanyInfo(SessionInstance session, CompanyInfoQueryEntity entity)
        {
            Id = entity.Id;
            Guid = entity.Guid;
            Name = entity.Name;
        }

        public int Id { get; private set; }
        public string Guid { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>
    /// The companies of the global database.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    [EntityProvider("Global")]
    public sealed class CompanyInfoQueryEntity : IEntityDataHandler
    {
        private IData _data;

        private CompanyInfoQueryEntity(IEntityContext context)
        {
        }

        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        public int Id { get { return _data.Id; } }
        public string Guid { get { return _data.Guid; } }
        public string Name { get { return _data.Name; } }
        public int State { get { return _data.State; } }

        public static IList<CompanyInfoQueryEntity> LoadEntitiesDefault()
        {
            return new EntityAccessor<CompanyInfoQueryEntity>().LoadEntities(Commands.Default, new SqlParameterCollection());
        }

        /// <summary>
        /// The companies that this user may open.
        /// </summary>
        public static IList<CompanyInfoQueryEntity> LoadEntitiesByUser(int userId)
        {
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add(new SqlParameter("@UserId", userId));
            return new EntityAccessor<CompanyInfoQueryEntity>().LoadEntities(Commands.ByUser, parameters);
        }

        public static class Commands
        {
            public const string Default = "SELECT Id, Guid, Name, State FROM Company";
            public const string ByUser = "SELECT c.Id, c.Guid, c.Name, c.State FROM Company c "
                + "JOIN CompanyUser u ON u.CompanyId = c.Id WHERE u.UserId = @UserId";
        }

        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int Id { get; set; }
            string Guid { get; set; }
            string Name { get; set; }
            int State { get; set; }
        }
    }
}
