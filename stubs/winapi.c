/*
 * Stand-in for the Windows API that src/Win32API.cs imports (user32, advapi32, kernel32,
 * Powrprof), since no Windows runs here. ExitWindowsEx and SetSuspendState touch nothing on
 * the machine: each appends one line with its name and arguments to the file named by
 * WINAPI_LOG, or prints it on standard output when that is unset. The token and handle calls
 * succeed.
 */
#include <stdio.h>
#include <stdlib.h>

typedef struct
{
    int Low;
    int High;
} LUID;

/* Appends one line to WINAPI_LOG, or prints it on standard output. */
static void record(const char *format, int a, int b, int c)
{
    const char *path = getenv("WINAPI_LOG");
    FILE *out = path ? fopen(path, "a") : stdout;
    if (out == NULL)
        return;
    fprintf(out, format, a, b, c);
    if (out == stdout)
        fflush(out);
    else
        fclose(out);
}

int ExitWindowsEx(unsigned int uFlags, int dwReserved)
{
    record("ExitWindowsEx %d %d\n", (int)uFlags, dwReserved, 0);
    return 1;
}

int SetSuspendState(int Hibernate, int ForceCritical, int DisableWakeEvent)
{
    record("SetSuspendState %d %d %d\n", Hibernate, ForceCritical, DisableWakeEvent);
    return 1;
}

void *GetCurrentProcess(void)
{
    return (void *)-1; /* the pseudo-handle of the calling process */
}

int OpenProcessToken(void *ProcessHandle, int DesiredAccess, void **TokenHandle)
{
    *TokenHandle = (void *)1;
    return 1;
}

int LookupPrivilegeValue(const char *lpSystemName, const char *lpName, LUID *lpLuid)
{
    lpLuid->Low = 1;
    lpLuid->High = 0;
    return 1;
}

int AdjustTokenPrivileges(void *TokenHandle, int DisableAllPrivileges, void *NewState,
    int BufferLength, void *PreviousState, int *ReturnLength)
{
    return 1;
}

int CloseHandle(void *hObject)
{
    return 1;
}
