/*
 * Wraps the Win32 calls that log off, restart, power off, suspend or hibernate the machine, along
 * with the token calls that enable the shutdown privilege. GetPrivilegeToken opens the current
 * process token and looks up the identifier for SeShutdownPrivilege. It then enables that
 * privilege through AdjustTokenPrivileges. Once the token is open, the handle is closed on every
 * path. Callers enable the privilege first, then call ExitWindowsEx with the EWX flags.
 */
using System;
using System.Runtime.InteropServices;


namespace NorraTra.Applications.AutoShutDown.Classes
{
    public class Win32API
    {
        public const int EWX_LOGOFF = 0;
        public const int EWX_POWEROFF = 8;
        public const int EWX_REBOOT = 2;
        /// <summary>
        /// A modifier bit that is OR-ed onto an action flag, such as EWX_REBOOT | EWX_FORCE giving
        /// 6.
        /// </summary>
        public const int EWX_FORCE = 4;

        /// <summary>
        /// The EWX flags above as an enum, OR-ed for ExitWindowsEx.
        /// </summary>
        public enum tagExitWindowsFlags : uint
        {
            EWX_LOGOFF = Win32API.EWX_LOGOFF,
            EWX_POWEROFF = Win32API.EWX_POWEROFF,
            EWX_REBOOT = Win32API.EWX_REBOOT,
            EWX_FORCE = Win32API.EWX_FORCE,
        }


        public const int TOKEN_ADJUST_PRIVILEGES = 32;
        public const int TOKEN_QUERY = 8;

        public const int SE_PRIVILEGE_ENABLED = 2;

        public const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        /// <summary>
        /// Default sequential layout makes this 8 bytes, matching the native identifier passed by
        /// ref.
        /// </summary>
        public struct LUID
        {
            public int Low;
            public int High;
        }

        public struct LUID_AND_ATTRIBUTES
        {
            public LUID Luid;
            public int Attributes;
        }

        /// <summary>
        /// Has room for exactly one privilege entry, so PrivilegeCount must stay 1.
        /// </summary>
        public struct TOKEN_PRIVILEGES
        {
            public int PrivilegeCount;
            public LUID_AND_ATTRIBUTES Privileges;
        }

        /// <summary>
        /// Hibernate true hibernates; false suspends. Returns zero on failure.
        /// </summary>
        [DllImport("Powrprof.dll")]
        public static extern int SetSuspendState(bool Hibernate, bool ForceCritical, bool DisableWakeEvent);

        [DllImport("user32")]
        public static extern int ExitWindowsEx(uint uFlags, int dwReserved);

        [DllImport("advapi32")]
        public static extern int LookupPrivilegeValue(string lpSystemName,
            string lpName, ref LUID lpLuid);

        [DllImport("advapi32")]
        public static extern int OpenProcessToken(IntPtr ProcessHandle,
            int DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("advapi32")]
        public static extern int AdjustTokenPrivileges(IntPtr TokenHandle, int DisableAllPrivileges,
            ref TOKEN_PRIVILEGES NewState, int BufferLength,
             ref TOKEN_PRIVILEGES PreviousState, ref int ReturnLength);

        [DllImport("kernel32")]
        public static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32")]
        public static extern int CloseHandle(IntPtr hObject);



        /// <summary>
        /// Returns true only if all three token calls succeed. Any failure returns false.
        /// </summary>
        public static bool GetPrivilegeToken()
        {
            IntPtr token = IntPtr.Zero;
            TOKEN_PRIVILEGES tokenPrivileges = new TOKEN_PRIVILEGES();

            // Query access is requested as well as adjust access, because a PreviousState buffer
            // is passed to AdjustTokenPrivileges.
            if (OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref token) == 0)
                return false;

            // Writes the identifier straight into the single privilege slot. A null system name
            // means the local machine.
            if (LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tokenPrivileges.Privileges.Luid) == 0)
            {
                CloseHandle(token);
                return false;
            }

            tokenPrivileges.PrivilegeCount = 1;
            tokenPrivileges.Privileges.Attributes = SE_PRIVILEGE_ENABLED;

            int SizeOfReturn = 4;
            TOKEN_PRIVILEGES tokenReturn = new TOKEN_PRIVILEGES();

            // The buffer length is the 4-byte count plus 12 bytes per entry, so one entry gives 4
            // + 12 = 16.
            if (AdjustTokenPrivileges(token, 0,
                 ref tokenPrivileges, 4 + (12 * tokenPrivileges.PrivilegeCount),
                 ref tokenReturn, ref SizeOfReturn) == 0)
            {
                CloseHandle(token);
                return false;
            }

            // The enabled privilege stays on the process token after its handle is closed.
            CloseHandle(token);

            return true;

        }



    }
}
