using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

/// <summary>
/// The code behind the main window: the XAML has no x:Class, so its elements are found by name.
/// </summary>
public class MainWindowController
{
    public Window Window { get; private set; }

    private readonly Grid _dashboardView;
    private readonly Grid _workspaceDetailView;
    private readonly Grid _settingsView;

    public MainWindowController()
    {
        Window = (Window)XamlReader.Parse(XamlData.Content);

        _dashboardView = (Grid)Window.FindName("DashboardView");
        _workspaceDetailView = (Grid)Window.FindName("WorkspaceDetailView");
        _settingsView = (Grid)Window.FindName("SettingsView");

        // The window has no system chrome, so its own title bar moves it.
        ((Grid)Window.FindName("TitleBarGrid")).MouseLeftButtonDown += (s, e) => Window.DragMove();
        ((Button)Window.FindName("BtnMinimize")).Click += (s, e) => Window.WindowState = WindowState.Minimized;
        ((Button)Window.FindName("BtnClose")).Click += (s, e) => Window.Close();

        using (Stream logo = Assembly.GetExecutingAssembly().GetManifestResourceStream("logo.png"))
        {
            // OnLoad reads the whole image now, since the stream is closed right after.
            ((Image)Window.FindName("AppLogoImage")).Source = BitmapFrame.Create(logo, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        ((Button)Window.FindName("NavDashboard")).Click += (s, e) => ShowView(_dashboardView);
        ((Button)Window.FindName("NavSettings")).Click += (s, e) => ShowView(_settingsView);

        // Loads the stored workspaces at start.
        _ = WorkspaceManager.Shared;
    }

    private void ShowView(Grid view)
    {
        foreach (Grid each in new[] { _dashboardView, _workspaceDetailView, _settingsView })
        {
            each.Visibility = each == view ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
