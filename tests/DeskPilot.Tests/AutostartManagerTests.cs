/*
 * Checks that enabling autostart writes a per-user Run value named DeskPilot holding the quoted
 * assembly path plus --background, and that disabling makes IsEnabled false. The test uses the
 * real current-user registry, so it keeps the previous value and restores it in finally, even when
 * an assertion fails.
 */
using Microsoft.Win32;
using Xunit;

public class AutostartManagerTests
{
    private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";

    [Fact]
    public void EnablingWritesTheExeWithBackgroundAndDisablingRemovesIt()
    {
        // Stays null when there was no value, including when the Run key itself is missing.
        object found;
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKeyPath))
        {
            found = key == null ? null : key.GetValue("DeskPilot");
        }
        try
        {
            AutostartManager.SetEnabled(true);
            Assert.True(AutostartManager.IsEnabled());
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKeyPath))
            {
                string value = (string)key.GetValue("DeskPilot");
                Assert.Equal(string.Format("\"{0}\" --background", typeof(AutostartManager).Assembly.Location), value);
            }

            AutostartManager.SetEnabled(false);
            Assert.False(AutostartManager.IsEnabled());
        }
        finally
        {
            // Puts back exactly the value that was there before.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKeyPath))
            {
                if (found == null)
                {
                    key.DeleteValue("DeskPilot", false);
                }
                else
                {
                    key.SetValue("DeskPilot", found);
                }
            }
        }
    }
}
