// Stand-in for the persistence framework Valvavel.Core.Persistence (not the real product): loads,
// saves and deletes entities on SQLite. Table = entity class name, columns = IData property names,
// Id given by the database on insert; values always go in as parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mono.Data.Sqlite;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;

namespace Valvavel.Core.Persistence
{
    public class SqlParameter
    {
        public SqlParameter(string parameter, object value)
        {
            Parameter = parameter;
            Value = value;
        }

        public string Parameter { get; private set; }
        public object Value { get; private set; }
    }

    public class SqlParameterCollection : List<SqlParameter>
    {
        internal SqliteCommand Command(string sql, SqliteConnection connection)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            foreach (SqlParameter parameter in this)
            {
                command.Parameters.Add(new SqliteParameter(parameter.Parameter, parameter.Value ?? DBNull.Value));
            }
            return command;
        }
    }

    /// <summary>
    /// Runs a command of an action class on the database of its provider.
    /// </summary>
    public class ActionAccessor<T>
    {
        private readonly IEntityContext _context = EntityContextScope.CurrentContext;

        public int Execute(string command, SqlParameterCollection parameters)
        {
            return Accessors.Provider(_context, typeof(T)).Use(connection =>
            {
                using (SqliteCommand sqlCommand = parameters.Command(command, connection))
                {
                    return sqlCommand.ExecuteNonQuery();
                }
            });
        }
    }

    public class EntityAccessor<T> where T : class, IEntityDataHandler
    {
        private static readonly Type DataType = typeof(T).GetNestedType("IData");
        private static readonly string[] Columns = DataType.GetProperties().Select(p => p.Name).Where(n => n != "Id").ToArray();

        private readonly IEntityContext _context = EntityContextScope.CurrentContext;

        public IList<T> LoadEntities()
        {
            return LoadEntities(new EntityQuery());
        }

        public IList<T> LoadEntities(EntityQuery query)
        {
            SqlParameterCollection parameters = new SqlParameterCollection();
            return LoadEntities("SELECT * FROM " + typeof(T).Name + query.WherePhrase.Sql(parameters), parameters);
        }

        /// <summary>
        /// The first entity that the query finds, or null when it finds none.
        /// </summary>
        public T LoadEntity(EntityQuery query)
        {
            return LoadEntities(query).FirstOrDefault();
        }

        /// <summary>
        /// Loads the rows of a query command; each column fills the IData property of its name.
        /// </summary>
        public IList<T> LoadEntities(string command, SqlParameterCollection parameters)
        {
            return Provider.Use(connection =>
            {
                List<T> entities = new List<T>();
                using (SqliteCommand sqlCommand = parameters.Command(command, connection))
                using (SqliteDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        EntityData data = new EntityData(DataType);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo property = DataType.GetProperty(reader.GetName(i));
                            if (property != null)
                            {
                                data.Values[property.Name] = Convert(reader.GetValue(i), property.PropertyType);
                            }
                        }
                        entities.Add(Make(data));
                    }
                }
                return entities;
            });
        }

        /// <summary>
        /// A new entity, inserted by its first Save.
        /// </summary>
        public T Create()
        {
            return Make(new EntityData(DataType) { IsNew = true });
        }

        public void Save(T entity)
        {
            EntityData data = EntityData.Of(entity);
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.AddRange(Columns.Select(c => new SqlParameter("@" + c, DataType.GetProperty(c).GetValue(entity.Data))));
            if (data.IsNew)
            {
                string sql = "INSERT INTO " + typeof(T).Name + " (" + string.Join(", ", Columns) + ") VALUES ("
                    + string.Join(", ", Columns.Select(c => "@" + c)) + "); SELECT last_insert_rowid();";
                data.Values["Id"] = System.Convert.ToInt32(Scalar(sql, parameters));
                data.IsNew = false;
            }
            else
            {
                parameters.Add(new SqlParameter("@Id", data.Values["Id"]));
                Scalar("UPDATE " + typeof(T).Name + " SET " + string.Join(", ", Columns.Select(c => c + " = @" + c))
                    + " WHERE Id = @Id", parameters);
            }
        }

        /// <summary>
        /// Deletes the entity's row; a row that others still hang on throws EntityDeleteException.
        /// </summary>
        public void Delete(T entity)
        {
            SqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add(new SqlParameter("@Id", EntityData.Of(entity).Values["Id"]));
            try
            {
                Scalar("DELETE FROM " + typeof(T).Name + " WHERE Id = @Id", parameters);
            }
            catch (SqliteException e)
            {
                if (e.ErrorCode != SQLiteErrorCode.Constraint)
                {
                    throw;
                }
                throw new EntityDeleteException(typeof(T).Name + " is still in use.", e);
            }
        }

        private SqliteProvider Provider
        {
            get { return Accessors.Provider(_context, typeof(T)); }
        }

        private object Scalar(string sql, SqlParameterCollection parameters)
        {
            return Provider.Use(connection =>
            {
                using (SqliteCommand command = parameters.Command(sql, connection))
                {
                    return command.ExecuteScalar();
                }
            });
        }

        private T Make(EntityData data)
        {
            T entity = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { _context }, null);
            entity.Data = (IEntityData)data.GetTransparentProxy();
            return entity;
        }

        private static object Convert(object value, Type type)
        {
            if (value is DBNull)
            {
                return null;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    internal static class Accessors
    {
        internal static SqliteProvider Provider(IEntityContext context, Type type)
        {
            EntityProviderAttribute attribute = type.GetCustomAttribute<EntityProviderAttribute>();
            return (SqliteProvider)context.GetProviderInstance(attribute != null ? attribute.Name : "Company");
        }
    }

    /// <summary>
    /// The IData of an entity: a proxy whose properties read and write the row's values.
    /// </summary>
    internal sealed class EntityData : RealProxy
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        internal bool IsNew;

        public EntityData(Type dataType)
            : base(dataType)
        {
        }

        internal static EntityData Of(IEntityDataHandler entity)
        {
            return (EntityData)RemotingServices.GetRealProxy(entity.Data);
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            MethodInfo method = (MethodInfo)call.MethodBase;
            string name = method.Name.Substring(4);
            object result = null;
            if (method.Name.StartsWith("set_"))
            {
                Values[name] = call.Args[0];
            }
            else if ((!Values.TryGetValue(name, out result) || result == null) && method.ReturnType.IsValueType)
            {
                result = Activator.CreateInstance(method.ReturnType);
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
