/*
 * Describes a saved workspace as a data contract, so every marked member, including the list of
 * entries, is serialized together with it. The constructor gives new instances an id, timestamps
 * and defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

[DataContract]
public class Workspace
{
    [DataMember]
    public string Id { get; set; }
    
    [DataMember]
    public string Name { get; set; }
    
    [DataMember]
    public string Icon { get; set; }
    
    [DataMember]
    public string Category { get; set; }
    
    /// <summary>
    /// Timestamps are kept as strings, not DateTime values, so comparing or sorting them means
    /// parsing them first.
    /// </summary>
    [DataMember]
    public string CreatedAt { get; set; }
    
    [DataMember]
    public string ModifiedAt { get; set; }
    
    [DataMember]
    public bool AutoLaunch { get; set; }
    
    [DataMember]
    public bool RestoreDocuments { get; set; }
    
    [DataMember]
    public bool IsFavorite { get; set; }
    
    [DataMember]
    public bool FocusMode { get; set; }
    
    [DataMember]
    public int LaunchCount { get; set; }
    
    [DataMember]
    public string LastLaunchedAt { get; set; }
    
    [DataMember]
    public double TimeSavedInSeconds { get; set; }
    
    [DataMember]
    public List<WorkspaceEntry> Entries { get; set; }
    
    public Workspace()
    {
        // Each new instance gets a fresh GUID string as its id. The two timestamps read the clock
        // separately and can differ by a few ticks.
        Id = Guid.NewGuid().ToString();
        CreatedAt = DateTime.UtcNow.ToString("o");
        ModifiedAt = DateTime.UtcNow.ToString("o");
        RestoreDocuments = true;
        // Starts empty rather than null, so entries can be added at once.
        Entries = new List<WorkspaceEntry>();
    }
}
