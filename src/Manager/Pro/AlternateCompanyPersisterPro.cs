/*
 * Opens a second company database through an in-process COM application object and pairs it with a
 * clone of the Professional entity context that gets its own provider and connection scope. The
 * static CreateAlternateInfo builds everything before the base constructor runs, so the alternate
 * context scope is already open when base(1) executes. AlternateInfo carries the handles for the
 * persister's lifetime. ManagedCleanup disposes them in reverse order of creation and then tells
 * the owning manager, while UnmanagedCleanup releases the native database.
 */
namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Pro
{
    using System;
    using System.Runtime.InteropServices;
    using Framework;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;
    using LXBASELib;

    /// <summary>
    /// Declares the ole32 CoCreateInstance entry point; the HRESULT comes back as a uint, so 0
    /// means success and failure codes show up as large unsigned values.
    /// </summary>
    internal class Ole32NativeMethods
    {
        [DllImport("ole32.Dll", EntryPoint = "CoCreateInstance")]
        public static extern uint CoCreateInstance(
            ref Guid clsid,
            [MarshalAs(UnmanagedType.IUnknown)] object inner,
            uint context,
            ref Guid uuid,
            [MarshalAs(UnmanagedType.IUnknown)] out object rReturnedComObject);
    }

    /// <summary>
    /// Holds the five handles one alternate company needs; CreateAlternateInfo fills them and the
    /// cleanup overrides release them.
    /// </summary>
    public class AlternateInfo
    {
        public ILXDatabase AlternateNativeConnection;
        public IEntityContext AlternateContext;
        public DatabaseConnectionScope AlternateConnection;
        public IDatabaseProvider AlternateProvider;
        public EntityContextScope AlternateContextScope;
    }

    /// <summary>
    /// Implement the persister for the company and alternate company
    /// </summary>
    public class AlternateCompanyPersisterPro : CompanyPersisterPro
    {
        private AlternateInfo _alternateInfo;
        private CompanyManagerPro _manager;

        /// <summary>
        /// The argument to this(...) is evaluated first, so the company is opened before any base
        /// construction; the manager is stored last and is called back once cleanup ends.
        /// </summary>
        public AlternateCompanyPersisterPro(int id, CompanyManagerPro manager)
            : this(CreateAlternateInfo(id))
        {
            _manager = manager;
        }

        private AlternateCompanyPersisterPro(AlternateInfo info)
            : base(1)
        {
            _alternateInfo = info;
        }

        private static AlternateInfo CreateAlternateInfo(int id)
        {
            AlternateInfo info = new AlternateInfo();
            var contextManager = PersistenceKernel.Instance.GetService<IContextManager>();
            // The current context is read before cloning so that its Global provider can be cloned
            // into the alternate context below.
            var currentProfessionalContext = contextManager.GetContext("Professional");
            info.AlternateContext = contextManager.CloneContext("Professional");
            info.AlternateContextScope = new EntityContextScope(info.AlternateContext);
            IApplication2 application = null;
            ILXDBManager dbManager = null;
            try
            {
                application = CreateApplicationComObject();
                // A null application from CreateApplicationComObject makes this call throw, which
                // runs the catch cleanup.
                dbManager = (ILXDBManager)application.GetService("DBManager");
                // The opened database outlives this method and is released in UnmanagedCleanup.
                info.AlternateNativeConnection = (ILXDatabase)dbManager.OpenCompany(id, -3);
                var hybridProvider = (IDatabaseProvider)((ICloneable)currentProfessionalContext.GetProviderInstance("Global")).Clone();
                info.AlternateContext.SetProviderInstance(hybridProvider);
                info.AlternateProvider = info.AlternateContext.GetProviderInstance("Company");
                info.AlternateConnection = new DatabaseConnectionScope(info.AlternateProvider);
            }
            catch
            {
                // A failed open releases what it made, as the cleanup would, so the previous context
                // is current again and the host closes the company.
                if (info.AlternateProvider != null)
                {
                    ((IDisposable)info.AlternateProvider).Dispose();
                }
                info.AlternateContextScope.Dispose();
                ((IDisposable)info.AlternateContext).Dispose();
                if (info.AlternateNativeConnection != null)
                {
                    Marshal.ReleaseComObject(info.AlternateNativeConnection);
                }
                // Rethrowing with a bare throw keeps the original stack trace after the partial
                // setup is undone.
                throw;
            }
            finally
            {
                // Release the service before the application that handed it out; the opened database
                // stays with info.
                if (dbManager != null)
                {
                    Marshal.ReleaseComObject(dbManager);
                }

                if (application != null)
                {
                    Marshal.ReleaseComObject(application);
                }
            }
            return info;
        }

        /// <summary>
        /// Base cleanup runs first, then the alternate handles go in reverse of their creation:
        /// connection scope, provider, context scope, context; the manager is told only after all
        /// of them are disposed.
        /// </summary>
        protected override void ManagedCleanup()
        {
            base.ManagedCleanup();
            _alternateInfo.AlternateConnection.Dispose();
            ((IDisposable)_alternateInfo.AlternateProvider).Dispose();
            _alternateInfo.AlternateContextScope.Dispose();
            ((IDisposable)_alternateInfo.AlternateContext).Dispose();
            _manager.AlternateCompanyDisposed();
        }

        protected override void UnmanagedCleanup()
        {
            Marshal.ReleaseComObject(_alternateInfo.AlternateNativeConnection);
        }

        /// <summary>
        /// Creates the application object in-process; a nonzero HRESULT throws, while an object
        /// that does not implement IApplication2 yields null through the as cast.
        /// </summary>
        internal static IApplication2 CreateApplicationComObject()
        {
            IApplication2 theComObject = null;

            Guid clsid = new Guid("3CD6A6A0-5189-11d4-B461-00105AEFBBEF"); // OID_Application
            Guid iid = new Guid("00000000-0000-0000-C000-000000000046"); // IID_IUnknown
            object returnedComObject = null;

            uint retVal = Ole32NativeMethods.CoCreateInstance(ref clsid, null, 1u, ref iid, out returnedComObject); // CLSCTX_INPROC_SERVER

            if (retVal == 0)
            {
                theComObject = returnedComObject as IApplication2;
            }
            else
            {
                throw new InvalidOperationException("Cannot get Framework.IApplication2 object.");
            }

            return theComObject;
        }
    }
}
