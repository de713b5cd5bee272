using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;

/// <summary>
/// The workspaces of the whole program, stored as JSON in workspaces.json of its data folder.
/// </summary>
public class WorkspaceManager
{
    private static WorkspaceManager _shared;
    public static WorkspaceManager Shared
    {
        get
        {
            if (_shared == null)
            {
                _shared = new WorkspaceManager(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DeskPilot"));
            }
            return _shared;
        }
    }

    private readonly string _dataFolder;
    private readonly string _filePath;

    public List<Workspace> Workspaces { get; private set; }

    // Takes any folder, so that tests keep away from the user's own file.
    public WorkspaceManager(string dataFolder)
    {
        _dataFolder = dataFolder;
        _filePath = Path.Combine(dataFolder, "workspaces.json");
        Workspaces = File.Exists(_filePath) ? Read(_filePath) : new List<Workspace>();
    }

    public void Add(Workspace workspace)
    {
        Workspaces.Add(workspace);
        Save();
    }

    public void Delete(Workspace workspace)
    {
        Workspaces.Remove(workspace);
        Save();
    }

    public void Save()
    {
        Directory.CreateDirectory(_dataFolder);
        Export(_filePath);
    }

    public void Export(string path)
    {
        using (FileStream stream = File.Create(path))
        {
            new DataContractJsonSerializer(typeof(List<Workspace>)).WriteObject(stream, Workspaces);
        }
    }

    /// <summary>
    /// A workspace whose Id is already stored replaces the stored one; the others are appended.
    /// The file is read whole first, so a file that can't be read changes nothing.
    /// </summary>
    public int Import(string path)
    {
        List<Workspace> imported = Read(path);
        foreach (Workspace workspace in imported)
        {
            int index = Workspaces.FindIndex(w => w.Id == workspace.Id);
            if (index >= 0)
            {
                Workspaces[index] = workspace;
            }
            else
            {
                Workspaces.Add(workspace);
            }
        }
        Save();
        return imported.Count;
    }

    private static List<Workspace> Read(string path)
    {
        using (FileStream stream = File.OpenRead(path))
        {
            List<Workspace> workspaces = (List<Workspace>)new DataContractJsonSerializer(typeof(List<Workspace>)).ReadObject(stream);
            // Deserialization skips the constructor, so a workspace stored without Entries has none.
            foreach (Workspace workspace in workspaces)
            {
                if (workspace.Entries == null)
                {
                    workspace.Entries = new List<WorkspaceEntry>();
                }
            }
            return workspaces;
        }
    }
}
