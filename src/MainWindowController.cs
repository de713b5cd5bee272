using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

/// <summary>
/// The code behind the main window: the XAML has no x:Class, so its elements are found by name.
/// </summary>
public class MainWindowController
{
    private static readonly string[] Categories = { "Development", "Design", "Office", "Kommunikation", "Gaming", "Sonstiges" };
    // The first is the XAML's default header glyph.
    private static readonly string[] Icons = { "\uEC19", "\uE943", "\uE790", "\uE8A5", "\uE8BD", "\uE7FC", "\uE774", "\uE80F" };
    private static readonly FontFamily SymbolFont = new FontFamily("Segoe MDL2 Assets");
    private static readonly Brush CyanBrush = BrushOf("#00F2FF");
    private static readonly Brush DimBrush = BrushOf("#88FFFFFF");
    private const string JsonFilter = "JSON-Datei (*.json)|*.json";
    private const int HotkeyId = 1;
    private const uint HotkeyKeyD = 0x44;

    public Window Window { get; private set; }

    private readonly Grid _dashboardView;
    private readonly Grid _workspaceDetailView;
    private readonly Grid _settingsView;
    private readonly StackPanel _sidebarWorkspacesPanel;
    private readonly TextBlock _txtStatsWorkspaces;
    private readonly TextBlock _txtStatsStarts;
    private readonly TextBlock _txtStatsTime;
    private readonly StackPanel _dashboardFavoritesHeader;
    private readonly WrapPanel _dashboardFavoritesWrap;
    private readonly WrapPanel _dashboardAllWorkspacesWrap;
    private readonly Grid _dashboardEmptyView;
    private readonly TextBlock _detailHeaderIcon;
    private readonly TextBlock _detailHeaderName;
    private readonly TextBlock _detailHeaderSubtitle;
    private readonly Border _detailMonitorStatusBadge;
    private readonly TextBlock _detailMonitorStatusIcon;
    private readonly TextBlock _detailMonitorStatusText;
    private readonly CheckBox _chkFocusMode;
    private readonly CheckBox _chkRestoreDocuments;
    private readonly StackPanel _detailEntriesStack;
    private readonly Grid _modalOverlayGrid;
    private readonly TextBlock _modalTitleIcon;
    private readonly TextBlock _modalTitleText;
    private readonly TextBox _txtModalWorkspaceName;
    private readonly UniformGrid _modalCategoryGrid;
    private readonly UniformGrid _modalIconGrid;
    private readonly Button _btnModalDelete;
    private readonly Button _btnModalSave;

    // The workspace whose detail view shows.
    private Workspace _current;
    // The modal edits _modalWorkspace, or creates a new one from _modalEntries when it is null.
    private Workspace _modalWorkspace;
    private List<WorkspaceEntry> _modalEntries;
    private string _modalCategory;
    private string _modalIcon;

    public MainWindowController()
    {
        Window = (Window)XamlReader.Parse(XamlData.Content);

        _dashboardView = (Grid)Window.FindName("DashboardView");
        _workspaceDetailView = (Grid)Window.FindName("WorkspaceDetailView");
        _settingsView = (Grid)Window.FindName("SettingsView");
        _sidebarWorkspacesPanel = (StackPanel)Window.FindName("SidebarWorkspacesPanel");
        _txtStatsWorkspaces = (TextBlock)Window.FindName("TxtStatsWorkspaces");
        _txtStatsStarts = (TextBlock)Window.FindName("TxtStatsStarts");
        _txtStatsTime = (TextBlock)Window.FindName("TxtStatsTime");
        _dashboardFavoritesHeader = (StackPanel)Window.FindName("DashboardFavoritesHeader");
        _dashboardFavoritesWrap = (WrapPanel)Window.FindName("DashboardFavoritesWrap");
        _dashboardAllWorkspacesWrap = (WrapPanel)Window.FindName("DashboardAllWorkspacesWrap");
        _dashboardEmptyView = (Grid)Window.FindName("DashboardEmptyView");
        _detailHeaderIcon = (TextBlock)Window.FindName("DetailHeaderIcon");
        _detailHeaderName = (TextBlock)Window.FindName("DetailHeaderName");
        _detailHeaderSubtitle = (TextBlock)Window.FindName("DetailHeaderSubtitle");
        _detailMonitorStatusBadge = (Border)Window.FindName("DetailMonitorStatusBadge");
        _detailMonitorStatusIcon = (TextBlock)Window.FindName("DetailMonitorStatusIcon");
        _detailMonitorStatusText = (TextBlock)Window.FindName("DetailMonitorStatusText");
        _chkFocusMode = (CheckBox)Window.FindName("ChkFocusMode");
        _chkRestoreDocuments = (CheckBox)Window.FindName("ChkRestoreDocuments");
        _detailEntriesStack = (StackPanel)Window.FindName("DetailEntriesStack");
        _modalOverlayGrid = (Grid)Window.FindName("ModalOverlayGrid");
        _modalTitleIcon = (TextBlock)Window.FindName("ModalTitleIcon");
        _modalTitleText = (TextBlock)Window.FindName("ModalTitleText");
        _txtModalWorkspaceName = (TextBox)Window.FindName("TxtModalWorkspaceName");
        _modalCategoryGrid = (UniformGrid)Window.FindName("ModalCategoryGrid");
        _modalIconGrid = (UniformGrid)Window.FindName("ModalIconGrid");
        _btnModalDelete = (Button)Window.FindName("BtnModalDelete");
        _btnModalSave = (Button)Window.FindName("BtnModalSave");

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

        // Click, not Checked, so that setting IsChecked while rendering saves nothing.
        _chkFocusMode.Click += (s, e) =>
        {
            _current.FocusMode = _chkFocusMode.IsChecked == true;
            WorkspaceManager.Shared.Save();
        };
        _chkRestoreDocuments.Click += (s, e) =>
        {
            _current.RestoreDocuments = _chkRestoreDocuments.IsChecked == true;
            WorkspaceManager.Shared.Save();
        };
        ((Button)Window.FindName("BtnEditWorkspace")).Click += (s, e) => OpenModal(_current, null);
        ((Button)Window.FindName("BtnCaptureWorkspace")).Click += (s, e) => OpenModal(null, WindowCapture.CaptureOpenWindows());
        ((Button)Window.FindName("BtnUpdateWorkspaceState")).Click += (s, e) => UpdateCurrentWorkspace();
        ((Button)Window.FindName("BtnLaunchWorkspace")).Click += (s, e) => LaunchCurrentWorkspace();
        ((Button)Window.FindName("BtnHudPreview")).Click += (s, e) => HUDOverlayManager.Shared.ShowPreview(_current.Entries);

        _btnModalSave.Click += (s, e) => SaveModal();
        _btnModalDelete.Click += (s, e) => DeleteModalWorkspace();
        ((Button)Window.FindName("BtnModalCancel")).Click += (s, e) => _modalOverlayGrid.Visibility = Visibility.Collapsed;

        ((Button)Window.FindName("BtnExportWorkspaces")).Click += (s, e) => ExportWorkspaces();
        ((Button)Window.FindName("BtnImportWorkspaces")).Click += (s, e) => ImportWorkspaces();
        CheckBox chkAutostart = (CheckBox)Window.FindName("ChkAutostart");
        chkAutostart.IsChecked = AutostartManager.IsEnabled();
        chkAutostart.Click += (s, e) => AutostartManager.SetEnabled(chkAutostart.IsChecked == true);

        // The hotkey needs the window's handle, which exists from SourceInitialized on.
        Window.SourceInitialized += (s, e) => RegisterHotkey();
        Window.Closing += (s, e) => NativeMethods.UnregisterHotKey(new WindowInteropHelper(Window).Handle, HotkeyId);

        Refresh();
    }

    private void ShowView(Grid view)
    {
        foreach (Grid each in new[] { _dashboardView, _workspaceDetailView, _settingsView })
        {
            each.Visibility = each == view ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Renders the stats, the dashboard cards and the sidebar from the stored workspaces.
    /// </summary>
    private void Refresh()
    {
        List<Workspace> workspaces = WorkspaceManager.Shared.Workspaces;
        _txtStatsWorkspaces.Text = workspaces.Count.ToString();
        _txtStatsStarts.Text = workspaces.Sum(w => w.LaunchCount).ToString();
        _txtStatsTime.Text = String.Format("{0} Min", (int)(workspaces.Sum(w => w.TimeSavedInSeconds) / 60));

        _dashboardAllWorkspacesWrap.Children.Clear();
        _dashboardFavoritesWrap.Children.Clear();
        _sidebarWorkspacesPanel.Children.Clear();
        foreach (Workspace workspace in workspaces)
        {
            _dashboardAllWorkspacesWrap.Children.Add(CreateCard(workspace));
            if (workspace.IsFavorite)
            {
                _dashboardFavoritesWrap.Children.Add(CreateCard(workspace));
            }
            _sidebarWorkspacesPanel.Children.Add(CreateSidebarButton(workspace));
        }
        _dashboardFavoritesHeader.Visibility = _dashboardFavoritesWrap.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        _dashboardEmptyView.Visibility = workspaces.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ShowWorkspace(Workspace workspace)
    {
        _current = workspace;
        RenderDetail();
        ShowView(_workspaceDetailView);
    }

    private void RenderDetail()
    {
        _detailHeaderIcon.Text = _current.Icon;
        _detailHeaderName.Text = _current.Name;
        _detailHeaderSubtitle.Text = Subtitle(_current);
        _chkFocusMode.IsChecked = _current.FocusMode;
        _chkRestoreDocuments.IsChecked = _current.RestoreDocuments;

        // Green when every window finds its monitor again, amber when the setup has changed.
        bool fits = _current.Entries.TrueForAll(WorkspaceLauncher.FitsCurrentScreens);
        Brush statusBrush = BrushOf(fits ? "#00FF66" : "#FFB800");
        _detailMonitorStatusBadge.Background = BrushOf(fits ? "#2000FF66" : "#20FFB800");
        _detailMonitorStatusIcon.Text = fits ? "\uE930" : "\uE7BA";
        _detailMonitorStatusIcon.Foreground = statusBrush;
        _detailMonitorStatusText.Text = fits ? "Konfiguration optimal" : "Monitor-Setup geändert";
        _detailMonitorStatusText.Foreground = statusBrush;

        _detailEntriesStack.Children.Clear();
        foreach (WorkspaceEntry entry in _current.Entries)
        {
            _detailEntriesStack.Children.Add(CreateEntryRow(entry));
        }
    }

    private void UpdateCurrentWorkspace()
    {
        _current.Entries = WindowCapture.CaptureOpenWindows();
        _current.ModifiedAt = DateTime.UtcNow.ToString("o");
        WorkspaceManager.Shared.Save();
        Refresh();
        ShowWorkspace(_current);
    }

    private async void LaunchCurrentWorkspace()
    {
        Workspace workspace = _current;
        // Starting apps and waiting for their windows would freeze the window on the UI thread.
        await Task.Run(() => WorkspaceLauncher.Launch(workspace));
        WorkspaceManager.Shared.Save();
        Refresh();
        if (_current != null)
        {
            RenderDetail();
        }
    }

    private static string Subtitle(Workspace workspace)
    {
        return String.Format("{0} • {1} Elemente", workspace.Category, workspace.Entries.Count);
    }

    private UIElement CreateCard(Workspace workspace)
    {
        StackPanel text = new StackPanel { Margin = new Thickness(0, 0, 24, 0) };
        text.Children.Add(new TextBlock { FontFamily = SymbolFont, Text = workspace.Icon, FontSize = 22, Foreground = CyanBrush });
        text.Children.Add(new TextBlock { Text = workspace.Name, Foreground = Brushes.White, FontFamily = new FontFamily("Segoe UI"), FontSize = 14, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 10, 0, 0), TextTrimming = TextTrimming.CharacterEllipsis });
        text.Children.Add(new TextBlock { Text = Subtitle(workspace), Foreground = DimBrush, FontSize = 11, Margin = new Thickness(0, 4, 0, 0) });

        Button star = CreateFlatButton(workspace.IsFavorite ? "\uE735" : "\uE734");
        star.FontFamily = SymbolFont;
        star.Foreground = CyanBrush;
        star.HorizontalAlignment = HorizontalAlignment.Right;
        star.VerticalAlignment = VerticalAlignment.Top;
        // The button handles the mouse, so the card under it does not open the workspace.
        star.Click += (s, e) =>
        {
            workspace.IsFavorite = !workspace.IsFavorite;
            WorkspaceManager.Shared.Save();
            Refresh();
        };

        Grid content = new Grid();
        content.Children.Add(text);
        content.Children.Add(star);
        Border card = new Border
        {
            Style = (Style)Window.FindResource("GlassCardStyle"),
            Width = 200,
            Padding = new Thickness(16),
            Margin = new Thickness(0, 0, 12, 12),
            Cursor = Cursors.Hand,
            Child = content
        };
        card.MouseLeftButtonUp += (s, e) => ShowWorkspace(workspace);
        return card;
    }

    private Button CreateSidebarButton(Workspace workspace)
    {
        StackPanel content = new StackPanel { Orientation = Orientation.Horizontal };
        content.Children.Add(new TextBlock { FontFamily = SymbolFont, FontSize = 13, Width = 24, VerticalAlignment = VerticalAlignment.Center, Text = workspace.Icon });
        content.Children.Add(new TextBlock { Text = workspace.Name, FontFamily = new FontFamily("Segoe UI"), FontSize = 13, FontWeight = FontWeights.SemiBold, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(6, 0, 0, 0) });

        Button button = CreateFlatButton(content);
        // Lined up with the nav buttons: their 4 px left border plus 16 px padding.
        button.Height = 38;
        button.Padding = new Thickness(20, 0, 0, 0);
        button.HorizontalContentAlignment = HorizontalAlignment.Left;
        button.Click += (s, e) => ShowWorkspace(workspace);
        return button;
    }

    private static UIElement CreateEntryRow(WorkspaceEntry entry)
    {
        HUDOverlayManager hud = HUDOverlayManager.Shared;
        StackPanel text = new StackPanel { Margin = new Thickness(12, 0, 0, 0) };
        text.Children.Add(new TextBlock { Text = hud.GetEntryTitle(entry), Foreground = Brushes.White, FontSize = 13, FontWeight = FontWeights.SemiBold });
        string subtitle = hud.GetEntrySubtitle(entry);
        if (!String.IsNullOrEmpty(subtitle))
        {
            text.Children.Add(new TextBlock { Text = subtitle, Foreground = DimBrush, FontSize = 11, TextTrimming = TextTrimming.CharacterEllipsis });
        }
        string frame = String.Format("{0} x {1} · X:{2} Y:{3}", (int)entry.Width, (int)entry.Height, (int)entry.FrameX, (int)entry.FrameY);
        if (entry.IsMaximized)
        {
            frame += " · maximiert";
        }
        if (!String.IsNullOrEmpty(entry.MonitorDeviceName))
        {
            frame += " · " + entry.MonitorDeviceName;
        }
        text.Children.Add(new TextBlock { Text = frame, Foreground = BrushOf("#66FFFFFF"), FontFamily = new FontFamily("Consolas"), FontSize = 10, Margin = new Thickness(0, 3, 0, 0) });

        StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
        row.Children.Add(new TextBlock { FontFamily = SymbolFont, Text = hud.GetTypeIconGlyph(entry.Type), Foreground = CyanBrush, FontSize = 16, VerticalAlignment = VerticalAlignment.Center });
        row.Children.Add(text);
        return new Border { Background = BrushOf("#0CFFFFFF"), CornerRadius = new CornerRadius(6), Padding = new Thickness(12, 10, 12, 10), Margin = new Thickness(0, 0, 0, 8), Child = row };
    }

    /// <summary>
    /// Opens the modal to edit a workspace, or, when it is null, to create one from the entries.
    /// </summary>
    private void OpenModal(Workspace workspace, List<WorkspaceEntry> capturedEntries)
    {
        bool editing = workspace != null;
        _modalWorkspace = workspace;
        _modalEntries = capturedEntries;
        _modalCategory = editing ? workspace.Category : Categories[0];
        _modalIcon = editing ? workspace.Icon : Icons[0];
        // Editing shows the glyph of the edit button; creating keeps the XAML's own.
        _modalTitleIcon.Text = editing ? "\uE70F" : "\uE722";
        _modalTitleText.Text = editing ? "WORKSPACE BEARBEITEN" : "WORKSPACE ERSTELLEN";
        _btnModalSave.Content = editing ? "Speichern" : "Erzeugen & Speichern";
        _btnModalDelete.Visibility = editing ? Visibility.Visible : Visibility.Collapsed;
        _txtModalWorkspaceName.Text = editing ? workspace.Name : "";
        RenderModalChoices();
        _modalOverlayGrid.Visibility = Visibility.Visible;
        _txtModalWorkspaceName.Focus();
    }

    private void RenderModalChoices()
    {
        FillChoices(_modalCategoryGrid, Categories, _modalCategory, new FontFamily("Segoe UI"), category => _modalCategory = category);
        FillChoices(_modalIconGrid, Icons, _modalIcon, SymbolFont, icon => _modalIcon = icon);
    }

    private void FillChoices(UniformGrid grid, string[] options, string selected, FontFamily font, Action<string> select)
    {
        grid.Children.Clear();
        foreach (string option in options)
        {
            Button button = CreateFlatButton(option);
            button.FontFamily = font;
            button.FontSize = 12;
            button.Margin = new Thickness(3);
            button.Padding = new Thickness(8, 6, 8, 6);
            button.BorderThickness = new Thickness(1);
            button.BorderBrush = option == selected ? CyanBrush : BrushOf("#25FFFFFF");
            button.Background = option == selected ? BrushOf("#2000F2FF") : Brushes.Transparent;
            button.Click += (s, e) =>
            {
                select(option);
                RenderModalChoices();
            };
            grid.Children.Add(button);
        }
    }

    private void SaveModal()
    {
        string name = _txtModalWorkspaceName.Text.Trim();
        if (String.IsNullOrEmpty(name))
        {
            MessageBox.Show(Window, "Bitte gib einen Namen für den Workspace ein.", "DeskPilot");
            return;
        }
        Workspace workspace = _modalWorkspace;
        if (workspace == null)
        {
            workspace = new Workspace { Name = name, Category = _modalCategory, Icon = _modalIcon, Entries = _modalEntries };
            WorkspaceManager.Shared.Add(workspace);
        }
        else
        {
            workspace.Name = name;
            workspace.Category = _modalCategory;
            workspace.Icon = _modalIcon;
            workspace.ModifiedAt = DateTime.UtcNow.ToString("o");
            WorkspaceManager.Shared.Save();
        }
        _modalOverlayGrid.Visibility = Visibility.Collapsed;
        Refresh();
        ShowWorkspace(workspace);
    }

    private void DeleteModalWorkspace()
    {
        string question = String.Format("Workspace \"{0}\" wirklich löschen?", _modalWorkspace.Name);
        if (MessageBox.Show(Window, question, "DeskPilot", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
        {
            return;
        }
        WorkspaceManager.Shared.Delete(_modalWorkspace);
        _current = null;
        _modalOverlayGrid.Visibility = Visibility.Collapsed;
        Refresh();
        ShowView(_dashboardView);
    }

    private void ExportWorkspaces()
    {
        SaveFileDialog dialog = new SaveFileDialog { Filter = JsonFilter, FileName = "workspaces.json" };
        if (dialog.ShowDialog(Window) == true)
        {
            WorkspaceManager.Shared.Export(dialog.FileName);
        }
    }

    private void ImportWorkspaces()
    {
        OpenFileDialog dialog = new OpenFileDialog { Filter = JsonFilter };
        if (dialog.ShowDialog(Window) != true)
        {
            return;
        }
        int count;
        try
        {
            count = WorkspaceManager.Shared.Import(dialog.FileName);
        }
        catch (Exception ex)
        {
            MessageBox.Show(Window, String.Format("Die Datei konnte nicht importiert werden: {0}", ex.Message), "DeskPilot");
            return;
        }
        Refresh();
        MessageBox.Show(Window, String.Format("{0} Workspaces importiert.", count), "DeskPilot");
    }

    /// <summary>
    /// Ctrl+Alt+D brings the deck to the front. When another program holds the key,
    /// RegisterHotKey fails and the program runs without it.
    /// </summary>
    private void RegisterHotkey()
    {
        IntPtr handle = new WindowInteropHelper(Window).Handle;
        NativeMethods.RegisterHotKey(handle, HotkeyId, NativeMethods.MOD_CONTROL | NativeMethods.MOD_ALT, HotkeyKeyD);
        HwndSource.FromHwnd(handle).AddHook(OnWindowMessage);
    }

    private IntPtr OnWindowMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg == NativeMethods.WM_HOTKEY && wParam.ToInt32() == HotkeyId)
        {
            Window.Show();
            if (Window.WindowState == WindowState.Minimized)
            {
                Window.WindowState = WindowState.Normal;
            }
            Window.Activate();
            handled = true;
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// A button with a plain template, so that no system button chrome shows on the dark deck.
    /// </summary>
    private static Button CreateFlatButton(object content)
    {
        FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
        border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Control.BackgroundProperty));
        border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Control.BorderBrushProperty));
        border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Control.BorderThicknessProperty));
        border.SetValue(Border.CornerRadiusProperty, new CornerRadius(6));
        FrameworkElementFactory presenter = new FrameworkElementFactory(typeof(ContentPresenter));
        presenter.SetValue(ContentPresenter.MarginProperty, new TemplateBindingExtension(Control.PaddingProperty));
        presenter.SetValue(ContentPresenter.HorizontalAlignmentProperty, new TemplateBindingExtension(Control.HorizontalContentAlignmentProperty));
        presenter.SetValue(ContentPresenter.VerticalAlignmentProperty, VerticalAlignment.Center);
        border.AppendChild(presenter);
        return new Button
        {
            Content = content,
            Template = new ControlTemplate(typeof(Button)) { VisualTree = border },
            Background = Brushes.Transparent,
            BorderBrush = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Foreground = Brushes.White,
            Cursor = Cursors.Hand
        };
    }

    private static Brush BrushOf(string color)
    {
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
    }
}
