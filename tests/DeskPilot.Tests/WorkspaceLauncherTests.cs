/*
 * Runs WorkspaceLauncher against throwaway entries in a fresh temporary folder, which Dispose
 * deletes. The launch tests start a small shell script instead of an app. The script opens no
 * window, so the launcher's window wait ends when the script exits, and the argument file is
 * already written when Launch returns. The frame test builds its entries from the machine's live
 * screen layout.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

public class WorkspaceLauncherTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "DeskPilotTests-" + Guid.NewGuid().ToString("N"));

    public WorkspaceLauncherTests()
    {
        Directory.CreateDirectory(_folder);
    }

    public void Dispose()
    {
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// A script can only be started directly if it has the execute bit, so chmod is called from the
    /// C library of a Unix-like host.
    /// </summary>
    [DllImport("libc", SetLastError = true)]
    private static extern int chmod(string path, int mode);

    // A script that writes how many arguments it got, and which, to a file beside it.
    private string WriteRecordingScript()
    {
        string script = Path.Combine(_folder, "app.sh");
        File.WriteAllText(script, String.Format("#!/bin/sh\necho \"$#:$*\" > \"{0}.args\"\n", script));
        Assert.Equal(0, chmod(script, 0x1ED)); // rwxr-xr-x
        return script;
    }

    private static Workspace WorkspaceOf(bool restoreDocuments, params WorkspaceEntry[] entries)
    {
        Workspace workspace = new Workspace { Name = "Test", RestoreDocuments = restoreDocuments };
        foreach (WorkspaceEntry entry in entries)
        {
            entry.DelayAfterLaunch = 0;
            workspace.Entries.Add(entry);
        }
        return workspace;
    }

    [Fact]
    public void ApplicationGetsItsDocumentOnlyWhenDocumentsAreRestored()
    {
        string script = WriteRecordingScript();
        WorkspaceEntry entry = new WorkspaceEntry { Type = "application", AppPath = script, FilePath = Path.Combine(_folder, "mein Bericht.txt") };

        // With documents restored, the path is passed in quotes. The path holds a space, but the
        // script still sees a single argument and records 1:<path>.
        Assert.Equal(1, WorkspaceLauncher.Launch(WorkspaceOf(true, entry)));
        Assert.Equal("1:" + entry.FilePath, File.ReadAllText(script + ".args").Trim());

        // This run overwrites the same .args file. Without documents the argument string is empty,
        // so the script records 0:.
        Assert.Equal(1, WorkspaceLauncher.Launch(WorkspaceOf(false, entry)));
        Assert.Equal("0:", File.ReadAllText(script + ".args").Trim());
    }

    [Fact]
    public void EntryThatFailsToStartIsSkippedAndTheNextStillStarts()
    {
        string script = WriteRecordingScript();
        Workspace workspace = WorkspaceOf(true,
            new WorkspaceEntry { Type = "application", AppPath = Path.Combine(_folder, "fehlt.exe") },
            new WorkspaceEntry { Type = "application", AppPath = script });

        // The missing program throws on start and is skipped, so only the script counts. That is
        // one started entry, and 10 per entry × 1 = 10 seconds saved.
        Assert.Equal(1, WorkspaceLauncher.Launch(workspace));

        Assert.True(File.Exists(script + ".args"));
        Assert.Equal(1, workspace.LaunchCount);
        Assert.NotNull(workspace.LastLaunchedAt);
        Assert.Equal(10, workspace.TimeSavedInSeconds);
    }

    [Fact]
    public void FileWithoutAppStartsNothingWhenDocumentsAreNotRestored()
    {
        Workspace workspace = WorkspaceOf(false, new WorkspaceEntry { Type = "file", FilePath = Path.Combine(_folder, "notiz.txt") });

        // A file entry with no app, when documents are not restored, gets no start info, so
        // nothing starts. The launch count is still raised, because the stats are updated after
        // the loop whatever started.
        Assert.Equal(0, WorkspaceLauncher.Launch(workspace));
        Assert.Equal(1, workspace.LaunchCount);
    }

    [Fact]
    public void FrameIsKeptOnAKnownScreenAndScaledIntoThePrimaryWhenItsScreenIsGone()
    {
        Rectangle primary = Screen.PrimaryScreen.Bounds;
        WorkspaceEntry onPrimary = new WorkspaceEntry
        {
            FrameX = primary.X + 10, FrameY = primary.Y + 20, Width = 300, Height = 200,
            OriginalScreenX = primary.X, OriginalScreenY = primary.Y, OriginalScreenWidth = primary.Width, OriginalScreenHeight = primary.Height
        };
        Assert.True(WorkspaceLauncher.FitsCurrentScreens(onPrimary));
        Assert.Equal(new Rectangle(primary.X + 10, primary.Y + 20, 300, 200), WorkspaceLauncher.TargetFrame(onPrimary));

        // A screen twice the primary's size, right of every screen there is now.
        int goneX = Screen.AllScreens.Max(s => s.Bounds.Right);
        // The saved screen is twice the primary's size in each direction, so both scales are 0.5.
        // X is primary.X + 200 × 0.5 = +100, Y is primary.Y + 100 × 0.5 = +50, and 400 × 300
        // becomes 200 × 150.
        WorkspaceEntry onGoneScreen = new WorkspaceEntry
        {
            FrameX = goneX + 200, FrameY = 100, Width = 400, Height = 300,
            OriginalScreenX = goneX, OriginalScreenY = 0, OriginalScreenWidth = 2 * primary.Width, OriginalScreenHeight = 2 * primary.Height
        };
        Assert.False(WorkspaceLauncher.FitsCurrentScreens(onGoneScreen));
        Assert.Equal(new Rectangle(primary.X + 100, primary.Y + 50, 200, 150), WorkspaceLauncher.TargetFrame(onGoneScreen));

        // Without saved screen bounds the entry counts as fitting, even though its frame lies
        // beyond every screen.
        Assert.True(WorkspaceLauncher.FitsCurrentScreens(new WorkspaceEntry { FrameX = goneX + 200, Width = 400, Height = 300 }));
    }
}
