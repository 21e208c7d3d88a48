/*
 * Finds a running COM object from its ProgID. The ProgID is first turned into a class ID through
 * ole32, and then oleaut32 returns the active instance registered for that class ID. Because
 * PreserveSig is false, a failing HRESULT from any of these native calls is raised as a managed
 * exception rather than returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace JalbeRia {
    internal static class InteropHelpers {
        [SuppressUnmanagedCodeSecurity]
        [SecurityCritical] // auto-generated
        [DllImport("oleaut32.dll", PreserveSig = false)]
        private static extern void GetActiveObject(ref Guid rclsid, IntPtr reserved,
            [MarshalAs(UnmanagedType.Interface)] out object ppunk);

        [SuppressUnmanagedCodeSecurity]
        [SecurityCritical] // auto-generated
        [DllImport("ole32.dll", PreserveSig = false)]
        private static extern void CLSIDFromProgIDEx([MarshalAs(UnmanagedType.LPWStr)] string progId, out Guid clsid);

        [SuppressUnmanagedCodeSecurity]
        [SecurityCritical] // auto-generated
        [DllImport("ole32.dll", PreserveSig = false)]
        private static extern void CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string progId, out Guid clsid);

        [SecurityCritical] // auto-generated
        public static object GetActiveObject(string progID) {
            object activeObject = null;
            Guid clsid;

            // Call CLSIDFromProgIDEx first then fall back on CLSIDFromProgID if
            // CLSIDFromProgIDEx doesn't exist.
            try {
                CLSIDFromProgIDEx(progID, out clsid);
            } catch (Exception) {
                // Any exception from the Ex call causes this retry, not only a missing entry
                // point. If the retry also fails, its exception reaches the caller and
                // GetActiveObject is never called.
                CLSIDFromProgID(progID, out clsid);
            }

            GetActiveObject(ref clsid, IntPtr.Zero, out activeObject);
            return activeObject;
        }
    }
}
