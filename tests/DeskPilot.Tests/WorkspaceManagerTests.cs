/*
 * Tests WorkspaceManager's JSON storage, with each manager pointed at a unique temporary folder
 * instead of the user's data folder. Most tests write through one manager and read back through a
 * new manager on the same folder. This checks what reached workspaces.json, not just the list in
 * memory. The folder only appears once something is saved, so Dispose checks that it exists before
 * deleting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class WorkspaceManagerTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "DeskPilotTests-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
    }

    private static Workspace NewWorkspace(string name)
    {
        Workspace workspace = new Workspace { Name = name, Category = "Office", Icon = "\uEC19" };
        // The first entry has a negative X and only one original-screen field set. The second sets
        // none, so its screen bounds must load back as null.
        workspace.Entries.Add(new WorkspaceEntry { Type = "application", AppPath = "C:\\Apps\\editor.exe", FrameX = -1920, Width = 800, OriginalScreenWidth = 1920 });
        workspace.Entries.Add(new WorkspaceEntry { Type = "website", WebsiteUrl = "https://example.org/", IsMaximized = true, DelayAfterLaunch = 2 });
        return workspace;
    }

    [Fact]
    public void SavedWorkspaceComesBackFromANewManager()
    {
        Workspace workspace = NewWorkspace("Arbeit");
        workspace.RestoreDocuments = false;
        workspace.IsFavorite = true;
        workspace.FocusMode = true;
        workspace.LaunchCount = 3;
        // Add saves at once, which creates the folder and the file.
        new WorkspaceManager(_folder).Add(workspace);

        Workspace loaded = Assert.Single(new WorkspaceManager(_folder).Workspaces);
        Assert.Equal(workspace.Id, loaded.Id);
        Assert.Equal("Arbeit", loaded.Name);
        Assert.False(loaded.RestoreDocuments);
        Assert.True(loaded.IsFavorite);
        Assert.True(loaded.FocusMode);
        Assert.Equal(3, loaded.LaunchCount);
        Assert.Equal(2, loaded.Entries.Count);
        Assert.Equal("C:\\Apps\\editor.exe", loaded.Entries[0].AppPath);
        Assert.Equal(-1920, loaded.Entries[0].FrameX);
        Assert.Equal(1920, loaded.Entries[0].OriginalScreenWidth);
        Assert.Null(loaded.Entries[1].OriginalScreenWidth);
        Assert.True(loaded.Entries[1].IsMaximized);
        Assert.Equal(2, loaded.Entries[1].DelayAfterLaunch);
    }

    [Fact]
    public void WorkspaceStoredWithoutEntriesLoadsWithAnEmptyList()
    {
        Directory.CreateDirectory(_folder);
        // The stored workspace has no Entries key, so Read must give it an empty list rather than
        // null.
        File.WriteAllText(Path.Combine(_folder, "workspaces.json"), "[{\"Id\":\"a\",\"Name\":\"Alt\"}]");

        Workspace loaded = Assert.Single(new WorkspaceManager(_folder).Workspaces);
        Assert.NotNull(loaded.Entries);
        Assert.Empty(loaded.Entries);
    }

    [Fact]
    public void ImportReplacesSameIdAppendsTheRestAndPersists()
    {
        WorkspaceManager manager = new WorkspaceManager(_folder);
        Workspace stored = NewWorkspace("Alt");
        manager.Add(stored);
        manager.Add(NewWorkspace("Bleibt"));

        // A second manager in a subfolder supplies the import file. Its folder is never created,
        // because it only exports to a path inside the first folder.
        WorkspaceManager other = new WorkspaceManager(Path.Combine(_folder, "other"));
        Workspace renamed = NewWorkspace("Neu benannt");
        renamed.Id = stored.Id;
        other.Workspaces.Add(renamed);
        other.Workspaces.Add(NewWorkspace("Dazu"));
        string file = Path.Combine(_folder, "export.json");
        other.Export(file);

        // The result is how many workspaces the file held, including the one that replaced a
        // stored workspace.
        Assert.Equal(2, manager.Import(file));

        List<Workspace> reloaded = new WorkspaceManager(_folder).Workspaces;
        // The replacement takes the stored workspace's place at index 0, the untouched one keeps
        // its place, and the new one is appended.
        Assert.Equal(new[] { "Neu benannt", "Bleibt", "Dazu" }, reloaded.ConvertAll(w => w.Name));
        Assert.Equal(stored.Id, reloaded[0].Id);
    }

    [Fact]
    public void ImportOfAFileThatIsNotJsonThrowsAndChangesNothing()
    {
        WorkspaceManager manager = new WorkspaceManager(_folder);
        manager.Add(NewWorkspace("Arbeit"));
        string stored = File.ReadAllText(Path.Combine(_folder, "workspaces.json"));
        string file = Path.Combine(_folder, "kaputt.json");
        File.WriteAllText(file, "kein JSON");

        // Read fails before the list is touched and Save is never reached, so the list and the
        // stored file text both stay unchanged.
        Assert.ThrowsAny<Exception>(() => manager.Import(file));

        Assert.Single(manager.Workspaces);
        Assert.Equal(stored, File.ReadAllText(Path.Combine(_folder, "workspaces.json")));
    }

    [Fact]
    public void DeletePersists()
    {
        WorkspaceManager manager = new WorkspaceManager(_folder);
        Workspace gone = NewWorkspace("Weg");
        manager.Add(gone);
        manager.Add(NewWorkspace("Bleibt"));

        // Delete is given the same instance that was added, so a fresh manager loads only the
        // other workspace.
        manager.Delete(gone);

        Assert.Equal("Bleibt", Assert.Single(new WorkspaceManager(_folder).Workspaces).Name);
    }
}
