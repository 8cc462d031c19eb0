using System.Collections.Generic;
using System.Linq;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// The session of the logged-in user, with the managers that the host registers for it.
    /// </summary>
    public class SessionInstance
    {
        private readonly List<IBusinessObjectManager> _managers = new List<IBusinessObjectManager>();

        private SessionInstance(User user)
        {
            User = user;
            Context = PersistenceKernel.Instance.GetService<IContextManager>().GetContext("Professional");
        }

        public static SessionInstance Instance { get; private set; }

        /// <summary>
        /// Starts the session of a user (null when nobody is logged in); it becomes the Instance.
        /// </summary>
        public static SessionInstance Start(User user)
        {
            Instance = new SessionInstance(user);
            return Instance;
        }

        public User User { get; private set; }

        public IEntityContext Context { get; private set; }

        public void RegisterManager(IBusinessObjectManager manager)
        {
            _managers.Add(manager);
        }

        /// <summary>
        /// The first registered manager that implements T, or null.
        /// </summary>
        public T GetManager<T>()
        {
            return _managers.OfType<T>().FirstOrDefault();
        }
    }

    public class User
    {
        public User(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }
    }

    public interface IBusinessObjectManager
    {
        SessionInstance Instance { get; }
        IEntityContext Context { get; }
    }

    public abstract class BusinessObjectManagerBase : IBusinessObjectManager
    {
        public SessionInstance Instance
        {
            get { return SessionInstance.Instance; }
        }

        public IEntityContext Context
        {
            get { return Instance.Context; }
        }
    }

    public enum ProductLine
    {
        Pro
    }
}
