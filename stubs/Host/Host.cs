// Stand-in for the host application (not the real thing): COM interfaces matching host.c (members in
// vtable order, only the ones the project calls) and access to the stand-in's host state.
using System.Runtime.InteropServices;

namespace Framework
{
    [ComImport, Guid("2181E142-44E4-43D0-A5C7-37F0E799BBC5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApplication2
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetService(string name);
    }

    /// <summary>The host state kept by the stand-in library (libole32.Dll.so).</summary>
    public static class HostStandIn
    {
        [DllImport("ole32.Dll")] private static extern void HostActivateCompany(int id, string guid);
        [DllImport("ole32.Dll")] private static extern int HostActiveCompany();
        [DllImport("ole32.Dll")] private static extern int HostOpenedCompany();

        /// <summary>Makes the company with this id and Guid string the host's active company.</summary>
        public static void ActivateCompany(int id, string guid) { HostActivateCompany(id, guid); }

        public static int ActiveCompanyId { get { return HostActiveCompany(); } }

        /// <summary>Id of the company opened by ILXDBManager.OpenCompany, 0 once its database is released.</summary>
        public static int OpenedCompanyId { get { return HostOpenedCompany(); } }
    }
}

namespace LXBASELib
{
    [ComImport, Guid("49BAE2C8-4232-4BCA-9E4A-1F4DE0A0CB55"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILXDBManager
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object OpenCompany(int id, int mode);

        string ActiveCompanyGUID { get; }
    }

    [ComImport, Guid("2CA230E9-68AB-47BF-A627-D93E1E2FFF11"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILXDatabase
    {
    }
}
