/*
 * Holds one launchable item of a workspace: its target path, process name or website, the monitor
 * and window frame to use, and a delay after launch.
 */
using System;
using System.Runtime.Serialization;

[DataContract]
public class WorkspaceEntry
{
    [DataMember]
    public string Id { get; set; }
    
    [DataMember]
    public string Type { get; set; }
    
    [DataMember]
    public string AppPath { get; set; }
    
    [DataMember]
    public string AppProcessName { get; set; }
    
    [DataMember]
    public string FilePath { get; set; }
    
    [DataMember]
    public string WebsiteUrl { get; set; }
    
    [DataMember]
    public string MonitorDeviceName { get; set; }
    
    /// <summary>
    /// Frame and size are plain doubles with no range check here, so negative or zero values pass
    /// through unchanged.
    /// </summary>
    [DataMember]
    public double FrameX { get; set; }
    
    [DataMember]
    public double FrameY { get; set; }
    
    [DataMember]
    public double Width { get; set; }
    
    [DataMember]
    public double Height { get; set; }
    
    [DataMember]
    public bool IsMaximized { get; set; }
    
    [DataMember]
    public double DelayAfterLaunch { get; set; }
    
    /// <summary>
    /// These four are nullable and stay null until set. The other doubles default to 0 instead.
    /// </summary>
    [DataMember]
    public double? OriginalScreenX { get; set; }
    
    [DataMember]
    public double? OriginalScreenY { get; set; }
    
    [DataMember]
    public double? OriginalScreenWidth { get; set; }
    
    [DataMember]
    public double? OriginalScreenHeight { get; set; }
    
    /// <summary>
    /// New entries get their own GUID string as id and a 0.5 launch delay. DataContractSerializer
    /// does not run this constructor.
    /// </summary>
    public WorkspaceEntry()
    {
        Id = Guid.NewGuid().ToString();
        DelayAfterLaunch = 0.5;
    }
}
