using System;
using System.Reflection;
using Microsoft.Win32;

/// <summary>
/// Starting with Windows, through the per-user Run registry value.
/// </summary>
public static class AutostartManager
{
    private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
    private const string ValueName = "DeskPilot";

    public static bool IsEnabled()
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKeyPath))
        {
            return key != null && key.GetValue(ValueName) != null;
        }
    }

    public static void SetEnabled(bool enabled)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKeyPath))
        {
            if (enabled)
            {
                // --background starts the window minimized.
                key.SetValue(ValueName, String.Format("\"{0}\" --background", Assembly.GetExecutingAssembly().Location));
            }
            else
            {
                key.DeleteValue(ValueName, false);
            }
        }
    }
}
