using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Captures the open top-level application windows as workspace entries.
/// </summary>
public static class WindowCapture
{
    // The desktop and the taskbar are windows of the shell, not apps.
    private static readonly string[] ShellClassNames = { "Progman", "WorkerW", "Shell_TrayWnd" };

    public static List<WorkspaceEntry> CaptureOpenWindows()
    {
        List<WorkspaceEntry> entries = new List<WorkspaceEntry>();
        int ownProcessId = Process.GetCurrentProcess().Id;
        Dictionary<uint, string> commandLines = ReadCommandLines();
        NativeMethods.EnumWindowsProc callback = (hwnd, lParam) =>
        {
            WorkspaceEntry entry = CaptureWindow(hwnd, ownProcessId, commandLines);
            if (entry != null)
            {
                entries.Add(entry);
            }
            return true;
        };
        NativeMethods.EnumWindows(callback, IntPtr.Zero);
        // Native code calls the delegate until EnumWindows returns, so it must not be collected before.
        GC.KeepAlive(callback);
        return entries;
    }

    private static WorkspaceEntry CaptureWindow(IntPtr hwnd, int ownProcessId, Dictionary<uint, string> commandLines)
    {
        if (!NativeMethods.IsWindowVisible(hwnd) || NativeMethods.GetWindowTextLength(hwnd) == 0)
        {
            return null;
        }
        if (NativeMethods.GetWindow(hwnd, NativeMethods.GW_OWNER) != IntPtr.Zero
            || (NativeMethods.GetWindowLong(hwnd, NativeMethods.GWL_EXSTYLE) & NativeMethods.WS_EX_TOOLWINDOW) != 0)
        {
            return null;
        }
        // Store apps keep invisible, cloaked windows that are reported as visible.
        int cloaked;
        if (NativeMethods.DwmGetWindowAttribute(hwnd, NativeMethods.DWMWA_CLOAKED, out cloaked, sizeof(int)) == 0 && cloaked != 0)
        {
            return null;
        }
        StringBuilder className = new StringBuilder(256);
        NativeMethods.GetClassName(hwnd, className, className.Capacity);
        if (Array.IndexOf(ShellClassNames, className.ToString()) >= 0)
        {
            return null;
        }
        uint processId;
        NativeMethods.GetWindowThreadProcessId(hwnd, out processId);
        if (processId == ownProcessId)
        {
            return null;
        }

        WorkspaceEntry entry = new WorkspaceEntry { Type = "application" };
        try
        {
            using (Process process = Process.GetProcessById((int)processId))
            {
                entry.AppPath = process.MainModule.FileName;
                entry.AppProcessName = process.ProcessName;
            }
        }
        catch (Exception)
        {
            // An elevated or exited process can't be read, and so could not be started again.
            return null;
        }
        string commandLine;
        if (commandLines.TryGetValue(processId, out commandLine))
        {
            entry.FilePath = FindDocumentArgument(commandLine);
        }

        NativeMethods.RECT frame;
        if (NativeMethods.IsIconic(hwnd))
        {
            // A minimized window sits at -32000; its restored frame is the one to keep.
            NativeMethods.WINDOWPLACEMENT placement = new NativeMethods.WINDOWPLACEMENT();
            placement.length = Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT));
            NativeMethods.GetWindowPlacement(hwnd, ref placement);
            frame = placement.rcNormalPosition;
        }
        else
        {
            NativeMethods.GetWindowRect(hwnd, out frame);
        }
        entry.FrameX = frame.Left;
        entry.FrameY = frame.Top;
        entry.Width = frame.Right - frame.Left;
        entry.Height = frame.Bottom - frame.Top;
        entry.IsMaximized = NativeMethods.IsZoomed(hwnd);

        Screen screen = Screen.FromHandle(hwnd);
        entry.MonitorDeviceName = screen.DeviceName;
        entry.OriginalScreenX = screen.Bounds.X;
        entry.OriginalScreenY = screen.Bounds.Y;
        entry.OriginalScreenWidth = screen.Bounds.Width;
        entry.OriginalScreenHeight = screen.Bounds.Height;
        return entry;
    }

    /// <summary>
    /// The command line of every process, read once for the whole capture.
    /// </summary>
    private static Dictionary<uint, string> ReadCommandLines()
    {
        Dictionary<uint, string> commandLines = new Dictionary<uint, string>();
        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessId, CommandLine FROM Win32_Process"))
        using (ManagementObjectCollection processes = searcher.Get())
        {
            foreach (ManagementBaseObject process in processes)
            {
                string commandLine = process["CommandLine"] as string;
                if (!String.IsNullOrEmpty(commandLine))
                {
                    commandLines[(uint)process["ProcessId"]] = commandLine;
                }
            }
        }
        return commandLines;
    }

    /// <summary>
    /// The document or project the app was started with: the first argument that names an
    /// existing file or folder, else null.
    /// </summary>
    private static string FindDocumentArgument(string commandLine)
    {
        int count;
        IntPtr arguments = NativeMethods.CommandLineToArgvW(commandLine, out count);
        if (arguments == IntPtr.Zero)
        {
            return null;
        }
        try
        {
            // Argument 0 is the program itself.
            for (int i = 1; i < count; i++)
            {
                string argument = Marshal.PtrToStringUni(Marshal.ReadIntPtr(arguments, i * IntPtr.Size));
                if (File.Exists(argument) || Directory.Exists(argument))
                {
                    return argument;
                }
            }
            return null;
        }
        finally
        {
            NativeMethods.LocalFree(arguments);
        }
    }
}
