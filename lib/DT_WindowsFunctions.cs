/*
 * Facts about the operating system and the running process, and starting and watching other
 * processes (installers). The uint functions return 0 for success and 1 for failure.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;

public class DT_WindowsFunctions
{
    // true when the process runs with administrator rights (on Linux/Mono: as root)
    public static bool ProcessHasAdminPrivileges
    {
        get
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public static bool IsOSWin64()
    {
        return Environment.Is64BitOperatingSystem;
    }

    public static bool IsProgWin64()
    {
        return Environment.Is64BitProcess;
    }

    // value of the environment variable name; 1 if it is not set
    public static uint dt_env_var_read(string name, ref string value)
    {
        string env_value = Environment.GetEnvironmentVariable(name);
        if (env_value == null)
        {
            return 1;
        }
        value = env_value;
        return 0;
    }

    // starts file with the arguments; 1 if it could not be started
    public static uint ProcessStart(string file, string arguments, out Process process)
    {
        process = null;
        try
        {
            ProcessStartInfo start_info = new ProcessStartInfo(file, arguments);
            start_info.UseShellExecute = false;
            process = Process.Start(start_info);
        }
        catch (Exception)
        {
            return 1;
        }
        return process != null ? 0u : 1u;
    }

    // false too for a process that never started
    public static bool ProcessIsRunning(Process process)
    {
        try
        {
            return process != null && !process.HasExited;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
