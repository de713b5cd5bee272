using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Starts a workspace's entries and puts their windows where they were saved.
/// </summary>
public static class WorkspaceLauncher
{
    // Estimated manual work saved by each entry started.
    private const double SecondsSavedPerEntry = 10;
    private const int WindowWaitMilliseconds = 10000;

    /// <summary>
    /// Returns how many entries were started. The caller saves the updated stats.
    /// </summary>
    public static int Launch(Workspace workspace)
    {
        if (workspace.FocusMode)
        {
            CloseOtherApps(workspace);
        }
        int started = 0;
        foreach (WorkspaceEntry entry in workspace.Entries)
        {
            ProcessStartInfo startInfo = CreateStartInfo(entry, workspace.RestoreDocuments);
            if (startInfo == null)
            {
                continue;
            }
            Process process;
            try
            {
                process = Process.Start(startInfo);
            }
            catch (Win32Exception)
            {
                // A missing program or a bad URL skips this entry; the rest still start.
                continue;
            }
            started++;
            // The shell may hand a URL or document to a running app and give no process back.
            if (process != null)
            {
                using (process)
                {
                    PlaceWindow(process, entry);
                }
            }
            Thread.Sleep(TimeSpan.FromSeconds(entry.DelayAfterLaunch));
        }
        workspace.LaunchCount++;
        workspace.LastLaunchedAt = DateTime.UtcNow.ToString("o");
        workspace.TimeSavedInSeconds += SecondsSavedPerEntry * started;
        return started;
    }

    /// <summary>
    /// True when the entry was saved without screen bounds, or a current screen has exactly them.
    /// </summary>
    public static bool FitsCurrentScreens(WorkspaceEntry entry)
    {
        if (entry.OriginalScreenX == null || entry.OriginalScreenY == null || entry.OriginalScreenWidth == null || entry.OriginalScreenHeight == null)
        {
            return true;
        }
        foreach (Screen screen in Screen.AllScreens)
        {
            if (screen.Bounds.X == entry.OriginalScreenX && screen.Bounds.Y == entry.OriginalScreenY
                && screen.Bounds.Width == entry.OriginalScreenWidth && screen.Bounds.Height == entry.OriginalScreenHeight)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The saved frame, or, when its monitor is gone, the frame scaled from its original screen
    /// into the primary screen.
    /// </summary>
    public static Rectangle TargetFrame(WorkspaceEntry entry)
    {
        if (FitsCurrentScreens(entry))
        {
            return new Rectangle((int)entry.FrameX, (int)entry.FrameY, (int)entry.Width, (int)entry.Height);
        }
        Rectangle primary = Screen.PrimaryScreen.Bounds;
        double scaleX = primary.Width / entry.OriginalScreenWidth.Value;
        double scaleY = primary.Height / entry.OriginalScreenHeight.Value;
        return new Rectangle(
            (int)(primary.X + (entry.FrameX - entry.OriginalScreenX.Value) * scaleX),
            (int)(primary.Y + (entry.FrameY - entry.OriginalScreenY.Value) * scaleY),
            (int)(entry.Width * scaleX),
            (int)(entry.Height * scaleY));
    }

    /// <summary>
    /// Null when the entry has nothing to start.
    /// </summary>
    private static ProcessStartInfo CreateStartInfo(WorkspaceEntry entry, bool restoreDocuments)
    {
        bool withDocument = restoreDocuments && !String.IsNullOrEmpty(entry.FilePath);
        switch (entry.Type)
        {
            case "application":
                return ProgramStartInfo(entry.AppPath, withDocument ? Quote(entry.FilePath) : "");
            case "website":
                // The shell opens the URL in the default browser.
                return new ProcessStartInfo(entry.WebsiteUrl) { UseShellExecute = true };
            case "file":
                if (String.IsNullOrEmpty(entry.AppPath))
                {
                    return withDocument ? new ProcessStartInfo(entry.FilePath) { UseShellExecute = true } : null;
                }
                // A file with its app starts like an application entry.
                goto case "application";
            case "folder":
                return new ProcessStartInfo("explorer.exe", Quote(entry.FilePath));
            default:
                return null;
        }
    }

    private static ProcessStartInfo ProgramStartInfo(string appPath, string arguments)
    {
        return new ProcessStartInfo(appPath, arguments)
        {
            UseShellExecute = false,
            WorkingDirectory = Path.GetDirectoryName(appPath)
        };
    }

    private static string Quote(string path)
    {
        return String.Format("\"{0}\"", path);
    }

    /// <summary>
    /// Waits up to ten seconds for the process's main window, then restores, moves and sizes it.
    /// </summary>
    private static void PlaceWindow(Process process, WorkspaceEntry entry)
    {
        Stopwatch waited = Stopwatch.StartNew();
        while (true)
        {
            process.Refresh();
            if (process.HasExited || waited.ElapsedMilliseconds > WindowWaitMilliseconds)
            {
                return;
            }
            if (process.MainWindowHandle != IntPtr.Zero)
            {
                break;
            }
            Thread.Sleep(100);
        }
        IntPtr handle = process.MainWindowHandle;
        Rectangle frame = TargetFrame(entry);
        NativeMethods.ShowWindow(handle, NativeMethods.SW_RESTORE);
        NativeMethods.SetWindowPos(handle, IntPtr.Zero, frame.X, frame.Y, frame.Width, frame.Height, NativeMethods.SWP_NOZORDER | NativeMethods.SWP_NOACTIVATE);
        if (entry.IsMaximized)
        {
            NativeMethods.ShowWindow(handle, NativeMethods.SW_MAXIMIZE);
        }
    }

    /// <summary>
    /// Focus mode: asks every other app with a main window to close, politely, so that it may
    /// still ask to save. The shell and the workspace's own apps stay.
    /// </summary>
    private static void CloseOtherApps(Workspace workspace)
    {
        int ownProcessId = Process.GetCurrentProcess().Id;
        foreach (Process process in Process.GetProcesses())
        {
            using (process)
            {
                try
                {
                    string name = process.ProcessName;
                    if (process.Id == ownProcessId || name == "explorer" || workspace.Entries.Exists(e => e.AppProcessName == name))
                    {
                        continue;
                    }
                    if (process.MainWindowHandle != IntPtr.Zero)
                    {
                        process.CloseMainWindow();
                    }
                }
                catch (InvalidOperationException)
                {
                    // The process exited while the list was walked.
                }
            }
        }
    }
}
