/*
 * Shows a full-screen preview of where workspace entries will be placed: one borderless,
 * transparent, topmost window is opened per monitor, and each entry whose frame overlaps that
 * monitor is drawn as an animated box at its exact position, labeled with a name, path, size and
 * coordinates. The shared instance keeps the open windows in a list so that a later preview, the
 * close button or Escape can close all of them together. The public helper methods turn an entry's
 * type string and paths into the icon, title and subtitle shown in each box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Input;

public class HUDOverlayManager
{
    private static HUDOverlayManager _shared;
    /// <summary>
    /// Creates the one instance the first time it is read and returns that same instance
    /// afterwards, so every caller shares the same window list.
    /// </summary>
    public static HUDOverlayManager Shared
    {
        get
        {
            if (_shared == null) _shared = new HUDOverlayManager();
            return _shared;
        }
    }

    /// <summary>
    /// Holds the overlay windows opened by the last ShowPreview call. ClosePreview closes and
    /// empties it, and ShowPreview refills it with one window per screen.
    /// </summary>
    private List<Window> _windows = new List<Window>();

    // Private empty constructor for singleton
    private HUDOverlayManager() { }

    // Creates and displays exact workspace window bounds preview overlay on all screens
    public void ShowPreview(List<WorkspaceEntry> entries)
    {
        // Close any existing previews
        ClosePreview();

        // Screen bounds and entry frames are physical pixels, while WPF places windows and
        // elements in device-independent units, so both are divided by the display scaling.
        DpiScale dpi = VisualTreeHelper.GetDpi(Application.Current.MainWindow);

        // Each screen gets its own overlay window covering exactly its bounds. Example: a
        // 3840x2160 screen at 150% scaling becomes a 2560x1440 window.
        foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
        {
            Window overlayWin = new Window
            {
                WindowStyle = WindowStyle.None,
                AllowsTransparency = true,
                Background = Brushes.Transparent,
                Topmost = true,
                ShowInTaskbar = false,
                Left = screen.Bounds.Left / dpi.DpiScaleX,
                Top = screen.Bounds.Top / dpi.DpiScaleY,
                Width = screen.Bounds.Width / dpi.DpiScaleX,
                Height = screen.Bounds.Height / dpi.DpiScaleY,
                WindowStartupLocation = WindowStartupLocation.Manual
            };

            // Grid children are drawn in the order they are added, so the dim layer sits at the
            // bottom, the entry canvas above it, and the header with its button on top where it
            // can still be clicked.
            Grid rootGrid = new Grid { Background = Brushes.Transparent };

            // 1. Semi-transparent dark overlay background
            Border bgOverlay = new Border
            {
                Background = new SolidColorBrush(Color.FromArgb(140, 2, 3, 6))
            };
            rootGrid.Children.Add(bgOverlay);

            // 2. Custom Drawing Canvas
            Canvas canvas = new Canvas { Background = Brushes.Transparent };
            rootGrid.Children.Add(canvas);

            // 3. Header Label
            Grid headerGrid = new Grid { Height = 80, VerticalAlignment = VerticalAlignment.Top, Background = Brushes.Transparent };
            
            // Title box border
            Border titleBorder = new Border
            {
                Background = new SolidColorBrush(Color.FromArgb(200, 0, 0, 0)),
                BorderBrush = new SolidColorBrush(Color.FromArgb(80, 0, 242, 255)),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(6),
                Padding = new Thickness(14, 8, 14, 8),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(24, 24, 0, 0)
            };

            TextBlock titleText = new TextBlock
            {
                Text = "HUD RADAR OVERLAY (PRESSE 'ESC' ZUM SCHLIESSEN)",
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                FontWeight = FontWeights.Bold,
                Foreground = new SolidColorBrush(Color.FromRgb(0, 242, 255))
            };
            titleBorder.Child = titleText;
            headerGrid.Children.Add(titleBorder);

            // 4. Close Button
            Button closeBtn = new Button
            {
                Content = "SCHLIESSEN",
                FontFamily = new FontFamily("Consolas"),
                FontSize = 11,
                FontWeight = FontWeights.Bold,
                Foreground = new SolidColorBrush(Color.FromRgb(0, 242, 255)),
                Cursor = Cursors.Hand,
                Padding = new Thickness(16, 8, 16, 8),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 24, 24, 0)
            };

            // Cyberpunk style button
            ControlTemplate btnTemplate = new ControlTemplate(typeof(Button));
            // Replacing the button template removes the default button look, so this Border is the
            // button's only visible shape. The name "Border" lets the element be found by that
            // name inside the template.
            FrameworkElementFactory borderFac = new FrameworkElementFactory(typeof(Border));
            borderFac.Name = "Border";
            borderFac.SetValue(Border.CornerRadiusProperty, new CornerRadius(6));
            borderFac.SetValue(Border.BorderThicknessProperty, new Thickness(1.2));
            borderFac.SetValue(Border.BorderBrushProperty, new SolidColorBrush(Color.FromArgb(100, 0, 242, 255)));
            borderFac.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(200, 5, 7, 16)));
            
            FrameworkElementFactory contentFac = new FrameworkElementFactory(typeof(ContentPresenter));
            contentFac.SetValue(ContentPresenter.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            contentFac.SetValue(ContentPresenter.VerticalAlignmentProperty, VerticalAlignment.Center);
            // Binding the presenter's margin to the button's Padding lets the Padding set on
            // closeBtn act as the inner spacing, which the bare template would otherwise ignore.
            contentFac.SetValue(ContentPresenter.MarginProperty, new TemplateBindingExtension(Button.PaddingProperty));
            borderFac.AppendChild(contentFac);

            btnTemplate.VisualTree = borderFac;
            closeBtn.Template = btnTemplate;

            // Closes the overlays on every screen, not only the one whose button was clicked.
            closeBtn.Click += (s, e) => ClosePreview();
            headerGrid.Children.Add(closeBtn);

            rootGrid.Children.Add(headerGrid);

            // 5. Exact Coordinate Frame Drawing Squares
            foreach (var entry in entries)
            {
                // The cast truncates fractional coordinates. This rectangle is used only for the
                // overlap test below, and drawing uses the unrounded values.
                System.Drawing.Rectangle entryFrame = new System.Drawing.Rectangle(
                    (int)entry.FrameX,
                    (int)entry.FrameY,
                    (int)entry.Width,
                    (int)entry.Height
                );

                // An entry is drawn on every screen its frame overlaps, and the window edge cuts
                // off whatever lies outside that screen. The overlap test is strict, so a frame
                // that only touches a screen's edge is not drawn there.
                if (screen.Bounds.IntersectsWith(entryFrame))
                {
                    // Entries are stored in virtual-screen coordinates, while Canvas positions are
                    // relative to this overlay window, whose top-left is the screen's top-left.
                    // Example: FrameX 2100 on a screen starting at Left 1920 gives localX 180 at 100%.
                    double localX = (entry.FrameX - screen.Bounds.Left) / dpi.DpiScaleX;
                    double localY = (entry.FrameY - screen.Bounds.Top) / dpi.DpiScaleY;
                    double localWidth = entry.Width / dpi.DpiScaleX;
                    double localHeight = entry.Height / dpi.DpiScaleY;

                    // Very small frames are enlarged to at least 160x90 units so the labels still
                    // fit. Example: a 100x50 frame at 100% scaling is drawn as 160x90 from the
                    // same top-left corner.
                    Grid hudGrid = new Grid
                    {
                        Width = Math.Max(localWidth, 160),
                        Height = Math.Max(localHeight, 90),
                        Background = new SolidColorBrush(Color.FromArgb(10, 0, 242, 255))
                    };

                    // A. Inner bounding border outline
                    Border boundaryBorder = new Border
                    {
                        CornerRadius = new CornerRadius(6),
                        BorderThickness = new Thickness(1.5),
                        BorderBrush = new SolidColorBrush(Color.FromArgb(120, 0, 242, 255))
                    };
                    hudGrid.Children.Add(boundaryBorder);

                    // B. Cyberpunk glow outer shadow
                    DropShadowEffect shadow = new DropShadowEffect
                    {
                        Color = Color.FromRgb(0, 242, 255),
                        Opacity = 0.25,
                        BlurRadius = 6,
                        ShadowDepth = 0
                    };
                    // The glow belongs to the outline border only, so the animation below pulses
                    // the outline and leaves the grid's faint fill unchanged.
                    boundaryBorder.Effect = shadow;

                    // Breathing opacity animation
                    DoubleAnimation fadeAnim = new DoubleAnimation
                    {
                        From = 0.15,
                        To = 0.45,
                        Duration = new Duration(TimeSpan.FromSeconds(1.5)),
                        AutoReverse = true,
                        RepeatBehavior = RepeatBehavior.Forever
                    };
                    // While the animation runs it overrides the 0.25 opacity set above, cycling
                    // 0.15 to 0.45 and back every 3 seconds without end.
                    shadow.BeginAnimation(DropShadowEffect.OpacityProperty, fadeAnim);

                    // C. 4 HUD-Style Corner Brackets
                    Grid cornersGrid = new Grid { Margin = new Thickness(-1) };
                    // Each path is an 8-unit L anchored to one corner by its alignment, and its
                    // points trace the two edges meeting at that corner.
                    cornersGrid.Children.Add(CreateCornerPath(HorizontalAlignment.Left, VerticalAlignment.Top, "M 0,8 L 0,0 L 8,0"));
                    cornersGrid.Children.Add(CreateCornerPath(HorizontalAlignment.Right, VerticalAlignment.Top, "M 0,0 L 8,0 L 8,8"));
                    cornersGrid.Children.Add(CreateCornerPath(HorizontalAlignment.Left, VerticalAlignment.Bottom, "M 0,0 L 0,8 L 8,8"));
                    cornersGrid.Children.Add(CreateCornerPath(HorizontalAlignment.Right, VerticalAlignment.Bottom, "M 8,0 L 8,8 L 0,8"));
                    hudGrid.Children.Add(cornersGrid);

                    // D. HUD Info and Coordinates Labels
                    StackPanel infoPanel = new StackPanel
                    {
                        Orientation = Orientation.Vertical,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Top,
                        Margin = new Thickness(10)
                    };

                    Border nameBorder = new Border
                    {
                        Background = new SolidColorBrush(Color.FromArgb(220, 0, 0, 0)),
                        CornerRadius = new CornerRadius(4),
                        Padding = new Thickness(6, 4, 6, 4)
                    };

                    StackPanel namePanel = new StackPanel { Orientation = Orientation.Horizontal };
                    TextBlock icon = new TextBlock
                    {
                        FontFamily = new FontFamily("Segoe MDL2 Assets"),
                        Text = GetTypeIconGlyph(entry.Type),
                        Foreground = new SolidColorBrush(Color.FromRgb(0, 242, 255)),
                        FontSize = 10,
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    namePanel.Children.Add(icon);

                    TextBlock nameText = new TextBlock
                    {
                        Text = GetEntryTitle(entry).ToUpper(),
                        FontFamily = new FontFamily("Consolas"),
                        FontSize = 10,
                        FontWeight = FontWeights.Bold,
                        Foreground = Brushes.White,
                        Margin = new Thickness(6, 0, 0, 0),
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    namePanel.Children.Add(nameText);
                    nameBorder.Child = namePanel;
                    infoPanel.Children.Add(nameBorder);

                    string subtitle = GetEntrySubtitle(entry);
                    // Entries without a URL or path get no subtitle line, and the name badge
                    // stands alone.
                    if (!String.IsNullOrEmpty(subtitle))
                    {
                        TextBlock subText = new TextBlock
                        {
                            Text = subtitle,
                            FontFamily = new FontFamily("Consolas"),
                            FontSize = 8,
                            Foreground = new SolidColorBrush(Color.FromArgb(170, 0, 242, 255)),
                            Margin = new Thickness(4, 4, 0, 0),
                            MaxWidth = Math.Max(localWidth - 30, 140),
                            TextTrimming = TextTrimming.CharacterEllipsis
                        };
                        infoPanel.Children.Add(subText);
                    }

                    hudGrid.Children.Add(infoPanel);

                    // E. Dimension labels in bottom right
                    Border dimensionBorder = new Border
                    {
                        Background = new SolidColorBrush(Color.FromArgb(220, 0, 0, 0)),
                        CornerRadius = new CornerRadius(4),
                        Padding = new Thickness(6, 4, 6, 4),
                        HorizontalAlignment = HorizontalAlignment.Right,
                        VerticalAlignment = VerticalAlignment.Bottom,
                        Margin = new Thickness(10)
                    };

                    StackPanel dimPanel = new StackPanel { Orientation = Orientation.Vertical };
                    TextBlock sizeText = new TextBlock
                    {
                        Text = String.Format("{0} x {1}", (int)entry.Width, (int)entry.Height),
                        FontFamily = new FontFamily("Consolas"),
                        FontSize = 9,
                        FontWeight = FontWeights.Bold,
                        Foreground = new SolidColorBrush(Color.FromRgb(0, 242, 255)),
                        HorizontalAlignment = HorizontalAlignment.Right
                    };
                    TextBlock coordText = new TextBlock
                    {
                        Text = String.Format("COORD X:{0} Y:{1}", (int)entry.FrameX, (int)entry.FrameY),
                        FontFamily = new FontFamily("Consolas"),
                        FontSize = 8,
                        Foreground = Brushes.Gray,
                        HorizontalAlignment = HorizontalAlignment.Right
                    };
                    dimPanel.Children.Add(sizeText);
                    dimPanel.Children.Add(coordText);
                    dimensionBorder.Child = dimPanel;
                    hudGrid.Children.Add(dimensionBorder);

                    // F. Sweep scanning bar
                    Border scanBar = new Border
                    {
                        Height = 2,
                        Background = new LinearGradientBrush
                        {
                            StartPoint = new Point(0, 0),
                            EndPoint = new Point(1, 0),
                            GradientStops = new GradientStopCollection
                            {
                                new GradientStop(Color.FromArgb(0, 0, 242, 255), 0.0),
                                new GradientStop(Color.FromArgb(180, 0, 242, 255), 0.5),
                                new GradientStop(Color.FromArgb(0, 0, 242, 255), 1.0)
                            }
                        },
                        VerticalAlignment = VerticalAlignment.Top
                    };
                    hudGrid.Children.Add(scanBar);

                    // The bar is moved with a render transform, so it slides over the box without
                    // changing the layout of the other children.
                    TranslateTransform scanTransform = new TranslateTransform();
                    scanBar.RenderTransform = scanTransform;

                    DoubleAnimation moveAnim = new DoubleAnimation
                    {
                        From = 0,
                        To = Math.Max(localHeight - 2, 88),
                        Duration = new Duration(TimeSpan.FromSeconds(3)),
                        AutoReverse = true,
                        RepeatBehavior = RepeatBehavior.Forever
                    };
                    scanTransform.BeginAnimation(TranslateTransform.YProperty, moveAnim);

                    // Positioned directly on local window bounds
                    Canvas.SetLeft(hudGrid, localX);
                    Canvas.SetTop(hudGrid, localY);

                    canvas.Children.Add(hudGrid);
                }
            }

            // Key presses reach only the overlay window that has keyboard focus, and Escape there
            // closes the overlays on all screens.
            overlayWin.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                {
                    ClosePreview();
                }
            };

            overlayWin.Content = rootGrid;
            overlayWin.Show();
            // The window is added only after Show succeeds, so ClosePreview will later close every
            // window that actually opened.
            _windows.Add(overlayWin);
        }
    }

    /// <summary>
    /// Closes every overlay window and forgets them. When nothing is open the loop does nothing, so
    /// calling it repeatedly, as ShowPreview does first, is harmless.
    /// </summary>
    public void ClosePreview()
    {
        foreach (var win in _windows)
        {
            // An exception from one window is swallowed so that the remaining windows still close
            // and the list is always cleared.
            try { win.Close(); } catch { }
        }
        _windows.Clear();
    }

    /// <summary>
    /// Builds one corner bracket path from a mini-language path string and places it in the given
    /// corner of its parent grid.
    /// </summary>
    private Path CreateCornerPath(HorizontalAlignment horiz, VerticalAlignment vert, string dataStr)
    {
        return new Path
        {
            Stroke = new SolidColorBrush(Color.FromRgb(0, 242, 255)),
            StrokeThickness = 1.5,
            Data = Geometry.Parse(dataStr),
            HorizontalAlignment = horiz,
            VerticalAlignment = vert
        };
    }

    public string GetTypeIconGlyph(string type)
    {
        // Lower-casing makes the match ignore case, so "Website" and "website" get the same glyph.
        switch (type.ToLower())
        {
            case "application": return "\uE7B3"; // App window icon
            case "website": return "\uE774";     // World/globe
            case "file": return "\uE8A5";        // Document
            case "folder": return "\uE8B7";      // Folder
            default: return "\uE7B3";
        }
    }

    /// <summary>
    /// Picks a short display name by trying the most specific source first and falling back to a
    /// generic word. Type matching here is exact and case-sensitive.
    /// </summary>
    public string GetEntryTitle(WorkspaceEntry entry)
    {
        if (entry.Type == "application" || entry.Type == "file")
        {
            if (!String.IsNullOrEmpty(entry.AppPath))
            {
                // Gives the bare file name. Example: a path ending in "\Tools\editor.exe" yields
                // "editor". If the path cannot be parsed, the process name is tried next.
                try { return System.IO.Path.GetFileNameWithoutExtension(entry.AppPath); }
                catch { }
            }
            if (!String.IsNullOrEmpty(entry.AppProcessName))
            {
                // Used when no path is stored or the path could not be parsed.
                return entry.AppProcessName;
            }
            return "Anwendung";
        }
        else if (entry.Type == "website")
        {
            try
            {
                // Only the host name is shown, so a full URL with a path and query shrinks to its
                // domain. A missing, relative or malformed URL makes the constructor throw, and
                // the generic word is returned instead.
                Uri uri = new Uri(entry.WebsiteUrl);
                return uri.Host;
            }
            catch { return "Webseite"; }
        }
        else if (entry.Type == "folder")
        {
            if (!String.IsNullOrEmpty(entry.FilePath))
            {
                // A trailing backslash would make GetFileName return an empty string, so it is
                // trimmed first. Example: "C:\Data\Projects\" gives "Projects".
                try { return System.IO.Path.GetFileName(entry.FilePath.TrimEnd('\\')); }
                catch { }
            }
            return "Ordner";
        }
        // Reached for any type string not matched above, including differently cased ones.
        return "Element";
    }

    /// <summary>
    /// Returns the raw location for the box's second line: the URL for websites, the file path for
    /// files and folders, and the application path for every other type. The result may be null or
    /// empty, which ShowPreview checks before adding the line.
    /// </summary>
    public string GetEntrySubtitle(WorkspaceEntry entry)
    {
        if (entry.Type == "website")
        {
            return entry.WebsiteUrl;
        }
        else if (entry.Type == "file" || entry.Type == "folder")
        {
            return entry.FilePath;
        }
        else
        {
            return entry.AppPath;
        }
    }
}
