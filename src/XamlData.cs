/// <summary>
/// Keeps the complete markup of a borderless, transparent WPF window in one string constant, in a
/// form a XAML reader can parse. The window resources define brushes and styles first. The layout
/// then holds a title bar, a sidebar and a content area whose three views are switched by
/// Visibility, plus a modal overlay above everything. Named elements are the handles by which parts
/// can be found once parsed, and several panels and grids have no children in the markup. Renaming
/// or removing a named element therefore changes what a lookup by that name can find.
/// </summary>
public static class XamlData
{
    /// <summary>
    /// This is a verbatim string, so each double quote in the markup is written twice; a lone quote
    /// would end the literal. StaticResource lookups only see resources declared earlier, which is
    /// why CyanPurpleBorderBrush comes before GlassCardStyle and every brush comes before its first
    /// use. AllowsTransparency requires WindowStyle None, and TitleBarGrid with its own buttons
    /// takes the place of the removed system frame. Only DashboardView starts Visible, and the
    /// other two views and ModalOverlayGrid start Collapsed. Because the overlay is the root Grid's
    /// last child, it draws over everything else.
    /// </summary>
    public const string Content = @"<Window xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
        xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml""
        x:Name=""DeskPilotWindow""
        Title=""DeskPilot""
        Height=""650"" Width=""950""
        MinHeight=""600"" MinWidth=""900""
        WindowStyle=""None""
        AllowsTransparency=""True""
        Background=""Transparent""
        WindowStartupLocation=""CenterScreen"">
  <Window.Resources>
    <!-- Futuristic space cockpit background brush -->
    <LinearGradientBrush x:Key=""SpaceBackgroundBrush"" StartPoint=""0,0"" EndPoint=""0,1"">
      <GradientStop Color=""#020306"" Offset=""0""/>
      <GradientStop Color=""#05060C"" Offset=""1""/>
    </LinearGradientBrush>
    <!-- Cockpit telemetry grid pattern -->
    <DrawingBrush x:Key=""GridBrush"" TileMode=""Tile"" Viewport=""0,0,24,24"" ViewportUnits=""Absolute"">
      <DrawingBrush.Drawing>
        <GeometryDrawing>
          <GeometryDrawing.Pen>
            <Pen Brush=""#0600F2FF"" Thickness=""0.8"" />
          </GeometryDrawing.Pen>
          <GeometryDrawing.Geometry>
            <GeometryGroup>
              <LineGeometry StartPoint=""0,0"" EndPoint=""24,0"" />
              <LineGeometry StartPoint=""0,0"" EndPoint=""0,24"" />
            </GeometryGroup>
          </GeometryDrawing.Geometry>
        </GeometryDrawing>
      </DrawingBrush.Drawing>
    </DrawingBrush>
    <!-- Cyber scanline overlay brush -->
    <DrawingBrush x:Key=""ScanlineBrush"" TileMode=""Tile"" Viewport=""0,0,100,6"" ViewportUnits=""Absolute"">
      <DrawingBrush.Drawing>
        <GeometryDrawing>
          <GeometryDrawing.Brush>
            <SolidColorBrush Color=""#03FFFFFF"" />
          </GeometryDrawing.Brush>
          <GeometryDrawing.Geometry>
            <RectangleGeometry Rect=""0,0,100,1"" />
          </GeometryDrawing.Geometry>
        </GeometryDrawing>
      </DrawingBrush.Drawing>
    </DrawingBrush>
    <!-- Neon cyan border brush for cards -->
    <LinearGradientBrush x:Key=""CyanPurpleBorderBrush"" StartPoint=""0,0"" EndPoint=""1,1"">
      <GradientStop Color=""#5500F2FF"" Offset=""0""/>
      <GradientStop Color=""#154C19E6"" Offset=""0.5""/>
      <GradientStop Color=""#5500F2FF"" Offset=""1""/>
    </LinearGradientBrush>
    <!-- Glassmorphism Card Style -->
    <Style x:Key=""GlassCardStyle"" TargetType=""Border"">
      <Setter Property=""Background"" Value=""#F205060D""/>
      <Setter Property=""CornerRadius"" Value=""10""/>
      <Setter Property=""BorderThickness"" Value=""1.2""/>
      <Setter Property=""BorderBrush"" Value=""{StaticResource CyanPurpleBorderBrush}""/>
      <Setter Property=""Effect"">
        <Setter.Value>
          <DropShadowEffect Color=""#00F2FF"" Opacity=""0.08"" BlurRadius=""10"" ShadowDepth=""0""/>
        </Setter.Value>
      </Setter>
    </Style>
    <!-- Cyber Text Box Style -->
    <Style TargetType=""TextBox"">
      <Setter Property=""Background"" Value=""#D0000000""/>
      <Setter Property=""Foreground"" Value=""White""/>
      <Setter Property=""CaretBrush"" Value=""#00F2FF""/>
      <Setter Property=""BorderThickness"" Value=""1.2""/>
      <Setter Property=""BorderBrush"" Value=""#25FFFFFF""/>
      <Setter Property=""Padding"" Value=""10,8""/>
      <Setter Property=""FontFamily"" Value=""Consolas""/>
      <Setter Property=""FontSize"" Value=""13""/>
      <Style.Resources>
        <Style TargetType=""Border"">
          <Setter Property=""CornerRadius"" Value=""6""/>
        </Style>
      </Style.Resources>
      <Style.Triggers>
        <Trigger Property=""IsFocused"" Value=""True"">
          <Trigger.Setters>
            <Setter Property=""BorderBrush"" Value=""#00F2FF""/>
            <Setter Property=""Effect"">
              <Setter.Value>
                <DropShadowEffect Color=""#00F2FF"" Opacity=""0.25"" BlurRadius=""6"" ShadowDepth=""0""/>
              </Setter.Value>
            </Setter>
          </Trigger.Setters>
        </Trigger>
      </Style.Triggers>
    </Style>
    <!-- Primary Cyan Button Style -->
    <Style x:Key=""PrimaryButtonStyle"" TargetType=""Button"">
      <Setter Property=""Foreground"" Value=""White""/>
      <Setter Property=""FontFamily"" Value=""Segoe UI""/>
      <Setter Property=""FontWeight"" Value=""Bold""/>
      <Setter Property=""FontSize"" Value=""13""/>
      <Setter Property=""Padding"" Value=""20,10""/>
      <Setter Property=""Cursor"" Value=""Hand""/>
      <Setter Property=""Template"">
        <Setter.Value>
          <ControlTemplate TargetType=""Button"">
            <Border x:Name=""border"" CornerRadius=""8"" BorderThickness=""1"" BorderBrush=""#55FFFFFF"">
              <Border.Background>
                <LinearGradientBrush StartPoint=""0,0"" EndPoint=""1,1"">
                  <GradientStop Color=""#00CCFF"" Offset=""0""/>
                  <GradientStop Color=""#4C19E6"" Offset=""1""/>
                </LinearGradientBrush>
              </Border.Background>
              <Border.Effect>
                <DropShadowEffect Color=""#00CCFF"" Opacity=""0.4"" BlurRadius=""8"" ShadowDepth=""0""/>
              </Border.Effect>
              <ContentPresenter HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Margin=""{TemplateBinding Padding}""/>
            </Border>
            <ControlTemplate.Triggers>
              <Trigger Property=""IsMouseOver"" Value=""True"">
                <Setter TargetName=""border"" Property=""Background"">
                  <Setter.Value>
                    <LinearGradientBrush StartPoint=""0,0"" EndPoint=""1,1"">
                      <GradientStop Color=""#00E5FF"" Offset=""0""/>
                      <GradientStop Color=""#5D2BF5"" Offset=""1""/>
                    </LinearGradientBrush>
                  </Setter.Value>
                </Setter>
                <Setter TargetName=""border"" Property=""Effect"">
                  <Setter.Value>
                    <DropShadowEffect Color=""#00E5FF"" Opacity=""0.6"" BlurRadius=""12"" ShadowDepth=""0""/>
                  </Setter.Value>
                </Setter>
              </Trigger>
              <Trigger Property=""IsPressed"" Value=""True"">
                <Setter TargetName=""border"" Property=""RenderTransform"">
                  <Setter.Value>
                    <ScaleTransform ScaleX=""0.97"" ScaleY=""0.97"" CenterX=""50"" CenterY=""20""/>
                  </Setter.Value>
                </Setter>
              </Trigger>
            </ControlTemplate.Triggers>
          </ControlTemplate>
        </Setter.Value>
      </Setter>
    </Style>
    <!-- Secondary Outline Button Style -->
    <Style x:Key=""SecondaryButtonStyle"" TargetType=""Button"">
      <Setter Property=""Foreground"" Value=""#00F2FF""/>
      <Setter Property=""FontFamily"" Value=""Segoe UI""/>
      <Setter Property=""FontWeight"" Value=""SemiBold""/>
      <Setter Property=""FontSize"" Value=""13""/>
      <Setter Property=""Padding"" Value=""16,10""/>
      <Setter Property=""Cursor"" Value=""Hand""/>
      <Setter Property=""Template"">
        <Setter.Value>
          <ControlTemplate TargetType=""Button"">
            <Border x:Name=""border"" CornerRadius=""8"" BorderThickness=""1.2"" BorderBrush=""#4000F2FF"" Background=""#B0050710"">
              <Border.Effect>
                <DropShadowEffect Color=""#00F2FF"" Opacity=""0.1"" BlurRadius=""4"" ShadowDepth=""0""/>
              </Border.Effect>
              <ContentPresenter HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Margin=""{TemplateBinding Padding}""/>
            </Border>
            <ControlTemplate.Triggers>
              <Trigger Property=""IsMouseOver"" Value=""True"">
                <Setter TargetName=""border"" Property=""BorderBrush"" Value=""#00F2FF""/>
                <Setter TargetName=""border"" Property=""Effect"">
                  <Setter.Value>
                    <DropShadowEffect Color=""#00F2FF"" Opacity=""0.3"" BlurRadius=""8"" ShadowDepth=""0""/>
                  </Setter.Value>
                </Setter>
                <Setter Property=""Foreground"" Value=""White""/>
              </Trigger>
              <Trigger Property=""IsPressed"" Value=""True"">
                <Setter TargetName=""border"" Property=""RenderTransform"">
                  <Setter.Value>
                    <ScaleTransform ScaleX=""0.97"" ScaleY=""0.97"" CenterX=""50"" CenterY=""20""/>
                  </Setter.Value>
                </Setter>
              </Trigger>
            </ControlTemplate.Triggers>
          </ControlTemplate>
        </Setter.Value>
      </Setter>
    </Style>
    <!-- Cyber Checkbox Style -->
    <Style TargetType=""CheckBox"">
      <Setter Property=""Foreground"" Value=""White""/>
      <Setter Property=""FontFamily"" Value=""Segoe UI""/>
      <Setter Property=""FontSize"" Value=""13""/>
      <Setter Property=""Cursor"" Value=""Hand""/>
      <Setter Property=""Template"">
        <Setter.Value>
          <ControlTemplate TargetType=""CheckBox"">
            <BulletDecorator Background=""Transparent"">
              <BulletDecorator.Bullet>
                <Grid Width=""18"" Height=""18"">
                  <Border x:Name=""checkBorder"" BorderThickness=""1.2"" BorderBrush=""#40FFFFFF"" CornerRadius=""4"" Background=""#D0000000""/>
                  <Path x:Name=""checkmark"" Data=""M 3,8 L 7,12 L 15,3"" Stroke=""#00F2FF"" StrokeThickness=""2"" Visibility=""Collapsed"" StrokeStartLineCap=""Round"" StrokeEndLineCap=""Round""/>
                </Grid>
              </BulletDecorator.Bullet>
              <ContentPresenter Margin=""8,0,0,0"" VerticalAlignment=""Center""/>
            </BulletDecorator>
            <ControlTemplate.Triggers>
              <Trigger Property=""IsChecked"" Value=""True"">
                <Setter TargetName=""checkmark"" Property=""Visibility"" Value=""Visible""/>
                <Setter TargetName=""checkBorder"" Property=""BorderBrush"" Value=""#00F2FF""/>
                <Setter TargetName=""checkBorder"" Property=""Effect"">
                  <Setter.Value>
                    <DropShadowEffect Color=""#00F2FF"" Opacity=""0.4"" BlurRadius=""6"" ShadowDepth=""0""/>
                  </Setter.Value>
                </Setter>
              </Trigger>
              <Trigger Property=""IsMouseOver"" Value=""True"">
                <Setter TargetName=""checkBorder"" Property=""BorderBrush"" Value=""#00F2FF""/>
              </Trigger>
            </ControlTemplate.Triggers>
          </ControlTemplate>
        </Setter.Value>
      </Setter>
    </Style>
  </Window.Resources>

  <!-- Base Layout Grid -->
  <Grid>
    <!-- Background -->
    <Border Background=""{StaticResource SpaceBackgroundBrush}"" CornerRadius=""12""/>
    <Border Background=""{StaticResource GridBrush}"" CornerRadius=""12"" Opacity=""0.04""/>
    <Border Background=""{StaticResource ScanlineBrush}"" CornerRadius=""12"" Opacity=""0.15"" IsHitTestVisible=""False""/>

    <!-- Main Window Container -->
    <Grid>
      <Grid.RowDefinitions>
        <RowDefinition Height=""48""/> <!-- Header Title Bar -->
        <RowDefinition Height=""*""/>  <!-- Main Panel -->
      </Grid.RowDefinitions>

      <!-- Custom Drag Title Bar -->
      <Grid x:Name=""TitleBarGrid"" Grid.Row=""0"" Background=""#1A020306"" Cursor=""SizeAll"">
        <Grid.ColumnDefinitions>
          <ColumnDefinition Width=""*""/>
          <ColumnDefinition Width=""Auto""/>
        </Grid.ColumnDefinitions>

        <!-- Monospace Title -->
        <StackPanel Grid.Column=""0"" Orientation=""Horizontal"" VerticalAlignment=""Center"" Margin=""20,0,0,0"">
          <TextBlock Text=""DESKPILOT"" FontFamily=""Consolas"" FontSize=""13"" FontWeight=""Bold"" Foreground=""#00F2FF"" VerticalAlignment=""Center"">
            <TextBlock.Effect>
              <DropShadowEffect Color=""#00F2FF"" Opacity=""0.4"" BlurRadius=""4"" ShadowDepth=""0""/>
            </TextBlock.Effect>
          </TextBlock>
          <TextBlock Text="" // CONTROL DECK"" FontFamily=""Consolas"" FontSize=""10"" FontWeight=""Bold"" Foreground=""#66FFFFFF"" VerticalAlignment=""Center"" Margin=""6,2,0,0""/>
        </StackPanel>

        <!-- Window Control Buttons -->
        <StackPanel Grid.Column=""1"" Orientation=""Horizontal"" Margin=""0,0,12,0"" VerticalAlignment=""Center"">
          <Button x:Name=""BtnMinimize"" Background=""Transparent"" BorderBrush=""Transparent"" Foreground=""White"" Width=""36"" Height=""32"" Cursor=""Hand"" FontFamily=""Segoe MDL2 Assets"" Content=""&#xE921;"" FontSize=""10"">
            <Button.Template>
              <ControlTemplate TargetType=""Button"">
                <Border Background=""Transparent"">
                  <ContentPresenter HorizontalAlignment=""Center"" VerticalAlignment=""Center""/>
                </Border>
              </ControlTemplate>
            </Button.Template>
          </Button>
          <Button x:Name=""BtnClose"" Background=""Transparent"" BorderBrush=""Transparent"" Foreground=""White"" Width=""36"" Height=""32"" Cursor=""Hand"" FontFamily=""Segoe MDL2 Assets"" Content=""&#xE8BB;"" FontSize=""10"" Margin=""4,0,0,0"">
            <Button.Template>
              <ControlTemplate TargetType=""Button"">
                <Border Background=""Transparent"">
                  <ContentPresenter HorizontalAlignment=""Center"" VerticalAlignment=""Center""/>
                </Border>
              </ControlTemplate>
            </Button.Template>
          </Button>
        </StackPanel>
      </Grid>

      <!-- Main Panel Split -->
      <Grid Grid.Row=""1"">
        <Grid.ColumnDefinitions>
          <ColumnDefinition Width=""220""/> <!-- Sidebar Navigation -->
          <ColumnDefinition Width=""1""/>   <!-- Separator -->
          <ColumnDefinition Width=""*""/>   <!-- Detail View -->
        </Grid.ColumnDefinitions>

        <!-- Sidebar Nav Panel -->
        <Grid Grid.Column=""0"" Background=""#0C020306"">
          <Grid.RowDefinitions>
            <RowDefinition Height=""Auto""/> <!-- Logo Header -->
            <RowDefinition Height=""*""/>  <!-- Navigation Items -->
          </Grid.RowDefinitions>

          <StackPanel Grid.Row=""0"" Margin=""16,10,16,16"" HorizontalAlignment=""Center"">
            <Image x:Name=""AppLogoImage"" Width=""64"" Height=""64"" Margin=""0,0,0,10"" RenderOptions.BitmapScalingMode=""HighQuality""/>
            <TextBlock Text=""DeskPilot v1.0"" Foreground=""White"" FontFamily=""Consolas"" FontSize=""12"" FontWeight=""Bold"" HorizontalAlignment=""Center""/>
          </StackPanel>

          <ScrollViewer Grid.Row=""1"" VerticalScrollBarVisibility=""Auto"">
            <StackPanel Margin=""0,10,0,0"">
              <!-- Nav: Dashboard -->
              <Button x:Name=""NavDashboard"" Background=""Transparent"" BorderBrush=""Transparent"" Foreground=""White"" Cursor=""Hand"" Height=""38"" Padding=""16,0,0,0"">
                <Button.Template>
                  <ControlTemplate TargetType=""Button"">
                    <Border x:Name=""bg"" Background=""Transparent"" BorderThickness=""4,0,0,0"" BorderBrush=""Transparent"">
                      <Grid VerticalAlignment=""Center"" Margin=""{TemplateBinding Padding}"">
                        <Grid.ColumnDefinitions>
                          <ColumnDefinition Width=""24""/>
                          <ColumnDefinition Width=""*""/>
                        </Grid.ColumnDefinitions>
                        <TextBlock Grid.Column=""0"" FontFamily=""Segoe MDL2 Assets"" Foreground=""{TemplateBinding Foreground}"" FontSize=""13"" VerticalAlignment=""Center"" Text=""&#xE909;""/>
                        <TextBlock Grid.Column=""1"" Text=""Dashboard"" FontFamily=""Segoe UI"" FontSize=""13"" Foreground=""{TemplateBinding Foreground}"" FontWeight=""SemiBold"" VerticalAlignment=""Center"" Margin=""6,0,0,0""/>
                      </Grid>
                    </Border>
                    <ControlTemplate.Triggers>
                      <Trigger Property=""IsMouseOver"" Value=""True"">
                        <Setter TargetName=""bg"" Property=""Background"" Value=""#1500F2FF""/>
                        <Setter Property=""Foreground"" Value=""#00F2FF""/>
                      </Trigger>
                    </ControlTemplate.Triggers>
                  </ControlTemplate>
                </Button.Template>
              </Button>

              <!-- Dynamic Workspaces Sidebar List -->
              <StackPanel x:Name=""SidebarWorkspacesPanel"" Margin=""0,10,0,0"" />

              <!-- Nav: Settings -->
              <TextBlock Text=""SYSTEM"" Foreground=""#00F2FF"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Black"" Margin=""16,24,0,6"" />

              <Button x:Name=""NavSettings"" Background=""Transparent"" BorderBrush=""Transparent"" Foreground=""White"" Cursor=""Hand"" Height=""38"" Padding=""16,0,0,0"">
                <Button.Template>
                  <ControlTemplate TargetType=""Button"">
                    <Border x:Name=""bg"" Background=""Transparent"" BorderThickness=""4,0,0,0"" BorderBrush=""Transparent"">
                      <Grid VerticalAlignment=""Center"" Margin=""{TemplateBinding Padding}"">
                        <Grid.ColumnDefinitions>
                          <ColumnDefinition Width=""24""/>
                          <ColumnDefinition Width=""*""/>
                        </Grid.ColumnDefinitions>
                        <TextBlock Grid.Column=""0"" FontFamily=""Segoe MDL2 Assets"" Foreground=""{TemplateBinding Foreground}"" FontSize=""13"" VerticalAlignment=""Center"" Text=""&#xE713;""/>
                        <TextBlock Grid.Column=""1"" Text=""Einstellungen"" FontFamily=""Segoe UI"" FontSize=""13"" Foreground=""{TemplateBinding Foreground}"" FontWeight=""SemiBold"" VerticalAlignment=""Center"" Margin=""6,0,0,0""/>
                      </Grid>
                    </Border>
                    <ControlTemplate.Triggers>
                      <Trigger Property=""IsMouseOver"" Value=""True"">
                        <Setter TargetName=""bg"" Property=""Background"" Value=""#1500F2FF""/>
                        <Setter Property=""Foreground"" Value=""#00F2FF""/>
                      </Trigger>
                    </ControlTemplate.Triggers>
                  </ControlTemplate>
                </Button.Template>
              </Button>
            </StackPanel>
          </ScrollViewer>
        </Grid>

        <!-- Sidebar-Main Split Line -->
        <Border Grid.Column=""1"" Background=""#15FFFFFF"" Width=""1""/>

        <!-- Main Content Display Panel -->
        <Grid Grid.Column=""2"">
          <!-- ============================================== -->
          <!-- VIEW 1: DASHBOARD VIEW -->
          <!-- ============================================== -->
          <Grid x:Name=""DashboardView"" Visibility=""Visible"">
            <ScrollViewer VerticalScrollBarVisibility=""Auto"">
              <StackPanel Margin=""24"">
                <!-- Welcome Header -->
                <StackPanel>
                  <TextBlock Text=""Willkommen bei DeskPilot"" FontFamily=""Segoe UI"" FontSize=""24"" FontWeight=""Black"" Foreground=""#00F2FF"">
                    <TextBlock.Effect>
                      <DropShadowEffect Color=""#00F2FF"" Opacity=""0.3"" BlurRadius=""6"" ShadowDepth=""0""/>
                    </TextBlock.Effect>
                  </TextBlock>
                  <TextBlock Text=""Bereite deinen Arbeitsplatz mit einem Klick vor."" FontFamily=""Consolas"" FontSize=""11"" FontWeight=""Bold"" Foreground=""#88FFFFFF"" Margin=""0,6,0,0""/>
                </StackPanel>

                <!-- Statistics Row -->
                <UniformGrid Columns=""3"" Margin=""0,34,0,10"">
                  <!-- Stats: Workspaces -->
                  <Grid Margin=""0,0,8,0"">
                    <Border Style=""{StaticResource GlassCardStyle}"" />
                    <!-- Sci-Fi Corner decorations overlay -->
                    <Grid Margin=""-1"" IsHitTestVisible=""False"">
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                    </Grid>
                    <StackPanel Orientation=""Horizontal"" VerticalAlignment=""Center"" Margin=""12"">
                      <Border CornerRadius=""6"" Background=""#200088FF"" BorderThickness=""1"" BorderBrush=""#500088FF"" Width=""38"" Height=""38"" VerticalAlignment=""Center"">
                        <TextBlock FontFamily=""Segoe MDL2 Assets"" Foreground=""#0088FF"" FontSize=""15"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Text=""&#xF0E2;""/>
                      </Border>
                      <StackPanel Margin=""12,0,0,0"">
                        <TextBlock Text=""WORKSPACES"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Bold"" Foreground=""#88FFFFFF""/>
                        <TextBlock x:Name=""TxtStatsWorkspaces"" Text=""0"" FontFamily=""Consolas"" FontSize=""20"" FontWeight=""Black"" Foreground=""White"">
                          <TextBlock.Effect>
                            <DropShadowEffect Color=""#0088FF"" Opacity=""0.3"" BlurRadius=""4"" ShadowDepth=""0""/>
                          </TextBlock.Effect>
                        </TextBlock>
                      </StackPanel>
                    </StackPanel>
                  </Grid>

                  <!-- Stats: Starts -->
                  <Grid Margin=""4,0,4,0"">
                    <Border Style=""{StaticResource GlassCardStyle}"" />
                    <!-- Sci-Fi Corner decorations overlay -->
                    <Grid Margin=""-1"" IsHitTestVisible=""False"">
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                    </Grid>
                    <StackPanel Orientation=""Horizontal"" VerticalAlignment=""Center"" Margin=""12"">
                      <Border CornerRadius=""6"" Background=""#20B019E6"" BorderThickness=""1"" BorderBrush=""#50B019E6"" Width=""38"" Height=""38"" VerticalAlignment=""Center"">
                        <TextBlock FontFamily=""Segoe MDL2 Assets"" Foreground=""#B019E6"" FontSize=""15"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Text=""&#xE768;""/>
                      </Border>
                      <StackPanel Margin=""12,0,0,0"">
                        <TextBlock Text=""STARTS"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Bold"" Foreground=""#88FFFFFF""/>
                        <TextBlock x:Name=""TxtStatsStarts"" Text=""0"" FontFamily=""Consolas"" FontSize=""20"" FontWeight=""Black"" Foreground=""White"">
                          <TextBlock.Effect>
                            <DropShadowEffect Color=""#B019E6"" Opacity=""0.3"" BlurRadius=""4"" ShadowDepth=""0""/>
                          </TextBlock.Effect>
                        </TextBlock>
                      </StackPanel>
                    </StackPanel>
                  </Grid>

                  <!-- Stats: Time Saved -->
                  <Grid Margin=""8,0,0,0"">
                    <Border Style=""{StaticResource GlassCardStyle}"" />
                    <!-- Sci-Fi Corner decorations overlay -->
                    <Grid Margin=""-1"" IsHitTestVisible=""False"">
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                    </Grid>
                    <StackPanel Orientation=""Horizontal"" VerticalAlignment=""Center"" Margin=""12"">
                      <Border CornerRadius=""6"" Background=""#2000FF66"" BorderThickness=""1"" BorderBrush=""#5000FF66"" Width=""38"" Height=""38"" VerticalAlignment=""Center"">
                        <TextBlock FontFamily=""Segoe MDL2 Assets"" Foreground=""#00FF66"" FontSize=""15"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Text=""&#xE916;""/>
                      </Border>
                      <StackPanel Margin=""12,0,0,0"">
                        <TextBlock Text=""ZEIT GESPART"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Bold"" Foreground=""#88FFFFFF""/>
                        <TextBlock x:Name=""TxtStatsTime"" Text=""0 Min"" FontFamily=""Consolas"" FontSize=""20"" FontWeight=""Black"" Foreground=""White"">
                          <TextBlock.Effect>
                            <DropShadowEffect Color=""#00FF66"" Opacity=""0.3"" BlurRadius=""4"" ShadowDepth=""0""/>
                          </TextBlock.Effect>
                        </TextBlock>
                      </StackPanel>
                    </StackPanel>
                  </Grid>
                </UniformGrid>

                <!-- Main Action Capture Card -->
                <Grid Margin=""0,24,0,0"">
                  <Border Style=""{StaticResource GlassCardStyle}"" />
                  <!-- Sci-Fi Corner decorations overlay -->
                  <Grid Margin=""-1"" IsHitTestVisible=""False"">
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 0,8 L 0,0 L 8,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 0,0 L 8,0 L 8,8"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 0,0 L 0,8 L 8,8"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 8,0 L 8,8 L 0,8"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                  </Grid>
                  <StackPanel Margin=""20"">
                    <StackPanel>
                      <TextBlock Text=""Neuen Workspace erstellen"" FontFamily=""Consolas"" FontSize=""14"" FontWeight=""Bold"" Foreground=""#00F2FF""/>
                      <TextBlock Text=""DeskPilot analysiert alle derzeit geöffneten Apps, Browser-Tabs und Fensterpositionen auf all deinen Monitoren und speichert sie als Workspace ab."" Foreground=""#BBFFFFFF"" FontSize=""12"" TextWrapping=""Wrap"" Margin=""0,6,0,0""/>
                    </StackPanel>
                    <Button x:Name=""BtnCaptureWorkspace"" Content=""Workspace aus aktuellen Apps erzeugen"" Style=""{StaticResource PrimaryButtonStyle}"" HorizontalAlignment=""Left"" Margin=""0,16,0,0""/>
                  </StackPanel>
                </Grid>

                <!-- Pinned / Favorites Grid -->
                <StackPanel x:Name=""DashboardFavoritesHeader"" Visibility=""Collapsed"" Margin=""0,24,0,0"">
                  <TextBlock Text=""Favoriten"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""16"" FontWeight=""Bold"" Margin=""0,10,0,10""/>
                  <WrapPanel x:Name=""DashboardFavoritesWrap"" Margin=""0,0,0,10""/>
                </StackPanel>

                <!-- All Workspaces Grid -->
                <StackPanel Margin=""0,24,0,0"">
                  <TextBlock Text=""Alle Workspaces"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""16"" FontWeight=""Bold"" Margin=""0,10,0,10""/>
                  <WrapPanel x:Name=""DashboardAllWorkspacesWrap""/>

                  <!-- Empty State view -->
                  <Grid x:Name=""DashboardEmptyView"" Margin=""0,10,0,0"" Visibility=""Collapsed"">
                    <Border Style=""{StaticResource GlassCardStyle}"" />
                    <!-- Sci-Fi Corner decorations overlay -->
                    <Grid Margin=""-1"" IsHitTestVisible=""False"">
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                    </Grid>
                    <StackPanel HorizontalAlignment=""Center"" Margin=""40"">
                      <TextBlock FontFamily=""Segoe MDL2 Assets"" Foreground=""#88FFFFFF"" FontSize=""40"" HorizontalAlignment=""Center"" Text=""&#xF12D;""/>
                      <TextBlock Text=""Noch keine Workspaces vorhanden."" Foreground=""#88FFFFFF"" FontSize=""13"" FontWeight=""Medium"" HorizontalAlignment=""Center"" Margin=""0,12,0,0""/>
                    </StackPanel>
                  </Grid>
                </StackPanel>
              </StackPanel>
            </ScrollViewer>
          </Grid>

          <!-- ============================================== -->
          <!-- VIEW 2: WORKSPACE DETAIL VIEW -->
          <!-- ============================================== -->
          <Grid x:Name=""WorkspaceDetailView"" Visibility=""Collapsed"">
            <Grid>
              <Grid.RowDefinitions>
                <RowDefinition Height=""Auto""/> <!-- Header bar -->
                <RowDefinition Height=""*""/>    <!-- Scroll content -->
              </Grid.RowDefinitions>

              <!-- Workspace Header Bar -->
              <Grid Grid.Row=""0"" Background=""#0CFFFFFF"" Margin=""0,0,0,0"">
                <Grid.ColumnDefinitions>
                  <ColumnDefinition Width=""Auto""/> <!-- Icon -->
                  <ColumnDefinition Width=""*""/> <!-- Title Info -->
                  <ColumnDefinition Width=""Auto""/> <!-- Actions -->
                </Grid.ColumnDefinitions>

                <!-- Category Icon box -->
                <Border Grid.Column=""0"" Margin=""24,20,16,20"" Width=""54"" Height=""54"" CornerRadius=""12"">
                  <Border.Background>
                    <LinearGradientBrush StartPoint=""0,0"" EndPoint=""1,1"">
                      <GradientStop Color=""#00CCFF"" Offset=""0""/>
                      <GradientStop Color=""#4C19E6"" Offset=""1""/>
                    </LinearGradientBrush>
                  </Border.Background>
                  <TextBlock x:Name=""DetailHeaderIcon"" FontFamily=""Segoe MDL2 Assets"" Foreground=""White"" FontSize=""22"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Text=""&#xEC19;""/>
                </Border>

                <!-- Text information -->
                <StackPanel Grid.Column=""1"" VerticalAlignment=""Center"">
                  <TextBlock x:Name=""DetailHeaderName"" Text=""Workspace Name"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""20"" FontWeight=""Bold""/>
                  <StackPanel Orientation=""Horizontal"" Margin=""0,6,0,0"">
                    <TextBlock x:Name=""DetailHeaderSubtitle"" Text=""Development • 0 Elemente"" Foreground=""#88FFFFFF"" FontSize=""12"" VerticalAlignment=""Center""/>
                    <!-- Monitor Status Check Badge -->
                    <Border x:Name=""DetailMonitorStatusBadge"" CornerRadius=""4"" Padding=""6,2"" VerticalAlignment=""Center"" Background=""#2000FF66"" Margin=""10,0,0,0"">
                      <StackPanel Orientation=""Horizontal"">
                        <TextBlock x:Name=""DetailMonitorStatusIcon"" FontFamily=""Segoe MDL2 Assets"" Foreground=""#00FF66"" FontSize=""9"" VerticalAlignment=""Center"" Text=""&#xE930;""/>
                        <TextBlock x:Name=""DetailMonitorStatusText"" Text=""Konfiguration optimal"" Foreground=""#00FF66"" FontSize=""10"" FontWeight=""Bold"" VerticalAlignment=""Center"" Margin=""4,0,0,0""/>
                      </StackPanel>
                    </Border>
                  </StackPanel>
                </StackPanel>

                <!-- Play/Action Button row -->
                <StackPanel Grid.Column=""2"" Orientation=""Horizontal"" VerticalAlignment=""Center"" Margin=""0,0,24,0"">
                  <Button x:Name=""BtnLaunchWorkspace"" Style=""{StaticResource PrimaryButtonStyle}"">
                    <StackPanel Orientation=""Horizontal"">
                      <TextBlock FontFamily=""Segoe MDL2 Assets"" FontSize=""11"" VerticalAlignment=""Center"" Text=""&#xE768;""/>
                      <TextBlock Text=""Workspace starten"" VerticalAlignment=""Center"" Margin=""6,0,0,0""/>
                    </StackPanel>
                  </Button>
                  <Button x:Name=""BtnHudPreview"" Style=""{StaticResource SecondaryButtonStyle}"" Margin=""8,0,0,0"">
                    <StackPanel Orientation=""Horizontal"">
                      <TextBlock FontFamily=""Segoe MDL2 Assets"" FontSize=""11"" VerticalAlignment=""Center"" Text=""&#xE7B3;""/>
                      <TextBlock Text=""HUD-Vorschau"" VerticalAlignment=""Center"" Margin=""6,0,0,0""/>
                    </StackPanel>
                  </Button>
                  <Button x:Name=""BtnEditWorkspace"" Style=""{StaticResource SecondaryButtonStyle}"" Width=""38"" Padding=""0"" Margin=""8,0,0,0"">
                    <TextBlock FontFamily=""Segoe MDL2 Assets"" FontSize=""13"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Text=""&#xE70F;""/>
                  </Button>
                </StackPanel>
              </Grid>

              <!-- Split Divider -->
              <Border Grid.Row=""0"" VerticalAlignment=""Bottom"" Background=""#15FFFFFF"" Height=""1""/>

              <!-- Configuration & Elements List Scroll -->
              <ScrollViewer Grid.Row=""1"" VerticalScrollBarVisibility=""Auto"">
                <StackPanel Margin=""24"">
                  <!-- Settings Card -->
                  <Grid>
                    <Border Style=""{StaticResource GlassCardStyle}"" />
                    <!-- Sci-Fi Corner decorations overlay -->
                    <Grid Margin=""-1"" IsHitTestVisible=""False"">
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                      <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                    </Grid>
                    <StackPanel Margin=""16"">
                      <TextBlock Text=""Einstellungen"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""14"" FontWeight=""Bold""/>
                      <!-- Focus-Mode Checkbox -->
                      <CheckBox x:Name=""ChkFocusMode"" Margin=""0,12,0,0"">
                        <StackPanel>
                          <TextBlock Text=""Fokus-Modus aktivieren"" Foreground=""White"" FontSize=""13"" FontWeight=""Medium""/>
                          <TextBlock Text=""Schließt beim Start dieses Workspaces automatisch alle anderen geöffneten Anwendungen."" Foreground=""#88FFFFFF"" FontSize=""11"" TextWrapping=""Wrap"" Margin=""0,3,0,0""/>
                        </StackPanel>
                      </CheckBox>
                      <Border Background=""#10FFFFFF"" Height=""1"" Margin=""0,12,0,0""/>
                      <!-- Restore Documents Checkbox -->
                      <CheckBox x:Name=""ChkRestoreDocuments"" Margin=""0,12,0,0"">
                        <StackPanel>
                          <TextBlock Text=""Dokumente &amp; Dateien wiederherstellen"" Foreground=""White"" FontSize=""13"" FontWeight=""Medium""/>
                          <TextBlock Text=""Öffnet beim Start exakt die gespeicherten Dateien/Projekte. Falls deaktiviert, starten die Apps leer."" Foreground=""#88FFFFFF"" FontSize=""11"" TextWrapping=""Wrap"" Margin=""0,3,0,0""/>
                        </StackPanel>
                      </CheckBox>
                      <Border Background=""#10FFFFFF"" Height=""1"" Margin=""0,12,0,0""/>
                      <Button x:Name=""BtnUpdateWorkspaceState"" Style=""{StaticResource SecondaryButtonStyle}"" Content=""Workspace aktualisieren"" HorizontalAlignment=""Left"" Margin=""0,12,0,0""/>
                    </StackPanel>
                  </Grid>

                  <!-- Elements List Card -->
                  <StackPanel Margin=""0,24,0,0"">
                    <TextBlock Text=""Workspace-Elemente"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""14"" FontWeight=""Bold""/>
                    <StackPanel x:Name=""DetailEntriesStack"" Margin=""0,12,0,0""/>
                  </StackPanel>
                </StackPanel>
              </ScrollViewer>
            </Grid>
          </Grid>

          <!-- ============================================== -->
          <!-- VIEW 3: SETTINGS VIEW -->
          <!-- ============================================== -->
          <Grid x:Name=""SettingsView"" Visibility=""Collapsed"">
            <ScrollViewer VerticalScrollBarVisibility=""Auto"">
              <StackPanel Margin=""24"">
                <!-- Header -->
                <StackPanel>
                  <TextBlock Text=""Einstellungen"" FontFamily=""Segoe UI"" FontSize=""24"" FontWeight=""Black"" Foreground=""White""/>
                  <TextBlock Text=""Konfiguriere Berechtigungen, Hotkeys und Backups."" Foreground=""#88FFFFFF"" FontSize=""13"" Margin=""0,6,0,0""/>
                </StackPanel>

                <!-- Permission Card -->
                <Grid Margin=""0,24,0,0"">
                  <Border Style=""{StaticResource GlassCardStyle}"" />
                  <!-- Sci-Fi Corner decorations overlay -->
                  <Grid Margin=""-1"" IsHitTestVisible=""False"">
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                  </Grid>
                  <StackPanel Orientation=""Horizontal"" Margin=""20"">
                    <Border CornerRadius=""6"" Background=""#2000FF66"" BorderThickness=""1"" BorderBrush=""#5000FF66"" Width=""44"" Height=""44"" VerticalAlignment=""Center"">
                      <TextBlock FontFamily=""Segoe MDL2 Assets"" Foreground=""#00FF66"" FontSize=""18"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Text=""&#xE930;""/>
                    </Border>
                    <StackPanel Margin=""16,0,0,0"" VerticalAlignment=""Center"">
                      <TextBlock Text=""Windows Automatisierung aktiv"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""14"" FontWeight=""Bold""/>
                      <TextBlock Text=""Zugriff erteilt. DeskPilot kann Apps starten, steuern und Fenster anordnen."" Foreground=""#88FFFFFF"" FontSize=""12""/>
                    </StackPanel>
                  </StackPanel>
                </Grid>

                <!-- Hotkey Card -->
                <Grid Margin=""0,24,0,0"">
                  <Border Style=""{StaticResource GlassCardStyle}"" />
                  <!-- Sci-Fi Corner decorations overlay -->
                  <Grid Margin=""-1"" IsHitTestVisible=""False"">
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                  </Grid>
                  <StackPanel Margin=""20"">
                    <TextBlock Text=""Globaler Schnellstart Launcher"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""14"" FontWeight=""Bold""/>
                    <TextBlock Text=""Verwende einen globalen Hotkey, um das DeskPilot Kontrolldeck von überall aus aufzurufen."" Foreground=""#88FFFFFF"" FontSize=""12"" TextWrapping=""Wrap"" Margin=""0,12,0,0""/>
                    <Grid Margin=""0,22,0,0"">
                      <Grid.ColumnDefinitions>
                        <ColumnDefinition Width=""*""/>
                        <ColumnDefinition Width=""Auto""/>
                      </Grid.ColumnDefinitions>
                      <TextBlock Grid.Column=""0"" Text=""Globaler Hotkey"" Foreground=""White"" FontSize=""13"" VerticalAlignment=""Center""/>
                      <Border Grid.Column=""1"" Background=""#20FFFFFF"" CornerRadius=""6"" Padding=""12,6"">
                        <TextBlock Text=""STRG + ALT + D"" Foreground=""White"" FontFamily=""Consolas"" FontSize=""12"" FontWeight=""Bold""/>
                      </Border>
                    </Grid>
                  </StackPanel>
                </Grid>

                <!-- Backup & Cloud Sync Card -->
                <Grid Margin=""0,24,0,0"">
                  <Border Style=""{StaticResource GlassCardStyle}"" />
                  <!-- Sci-Fi Corner decorations overlay -->
                  <Grid Margin=""-1"" IsHitTestVisible=""False"">
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                  </Grid>
                  <StackPanel Margin=""20"">
                    <TextBlock Text=""Export &amp; Backups"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""14"" FontWeight=""Bold""/>
                    <StackPanel Orientation=""Horizontal"" Margin=""0,16,0,0"">
                      <Button x:Name=""BtnExportWorkspaces"" Style=""{StaticResource SecondaryButtonStyle}"">
                        <StackPanel Orientation=""Horizontal"">
                          <TextBlock FontFamily=""Segoe MDL2 Assets"" FontSize=""11"" VerticalAlignment=""Center"" Text=""&#xE70F;""/>
                          <TextBlock Text=""Workspaces exportieren (.json)"" VerticalAlignment=""Center"" Margin=""6,0,0,0""/>
                        </StackPanel>
                      </Button>
                      <Button x:Name=""BtnImportWorkspaces"" Style=""{StaticResource SecondaryButtonStyle}"" Margin=""12,0,0,0"">
                        <StackPanel Orientation=""Horizontal"">
                          <TextBlock FontFamily=""Segoe MDL2 Assets"" FontSize=""11"" VerticalAlignment=""Center"" Text=""&#xE8B5;""/>
                          <TextBlock Text=""Workspaces importieren"" VerticalAlignment=""Center"" Margin=""6,0,0,0""/>
                        </StackPanel>
                      </Button>
                    </StackPanel>
                  </StackPanel>
                </Grid>

                <!-- Autostart Behavior Card -->
                <Grid Margin=""0,24,0,0"">
                  <Border Style=""{StaticResource GlassCardStyle}"" />
                  <!-- Sci-Fi Corner decorations overlay -->
                  <Grid Margin=""-1"" IsHitTestVisible=""False"">
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,6 L 0,0 L 6,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 6,0 L 6,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 0,0 L 0,6 L 6,6"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
                    <Path Stroke=""#00F2FF"" StrokeThickness=""1"" Data=""M 6,0 L 6,6 L 0,6"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
                  </Grid>
                  <StackPanel Margin=""20"">
                    <TextBlock Text=""App-Verhalten"" Foreground=""White"" FontFamily=""Segoe UI"" FontSize=""14"" FontWeight=""Bold""/>
                    <CheckBox x:Name=""ChkAutostart"" Margin=""0,12,0,0"">
                      <StackPanel>
                        <TextBlock Text=""DeskPilot mit Windows starten"" Foreground=""White"" FontSize=""13"" FontWeight=""Medium""/>
                        <TextBlock Text=""Startet DeskPilot automatisch im Hintergrund beim Hochfahren des Systems."" Foreground=""#88FFFFFF"" FontSize=""11"" TextWrapping=""Wrap"" Margin=""0,3,0,0""/>
                      </StackPanel>
                    </CheckBox>
                  </StackPanel>
                </Grid>
              </StackPanel>
            </ScrollViewer>
          </Grid>
        </Grid>
      </Grid>
    </Grid>

    <!-- ============================================== -->
    <!-- OVERLAY: MODAL VIEW DIALOG -->
    <!-- ============================================== -->
    <Grid x:Name=""ModalOverlayGrid"" Visibility=""Collapsed"" Background=""#C0000000"">
      <Grid Width=""450"" VerticalAlignment=""Center"" HorizontalAlignment=""Center"">
        <Border Style=""{StaticResource GlassCardStyle}"" />
        <!-- Sci-Fi Corner decorations overlay -->
        <Grid Margin=""-1"" IsHitTestVisible=""False"">
          <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 0,8 L 0,0 L 8,0"" HorizontalAlignment=""Left"" VerticalAlignment=""Top""/>
          <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 0,0 L 8,0 L 8,8"" HorizontalAlignment=""Right"" VerticalAlignment=""Top""/>
          <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 0,0 L 0,8 L 8,8"" HorizontalAlignment=""Left"" VerticalAlignment=""Bottom""/>
          <Path Stroke=""#00F2FF"" StrokeThickness=""1.5"" Data=""M 8,0 L 8,8 L 0,8"" HorizontalAlignment=""Right"" VerticalAlignment=""Bottom""/>
        </Grid>
        <StackPanel Margin=""24"">
          <!-- Modal Header -->
          <StackPanel Orientation=""Horizontal"">
            <TextBlock x:Name=""ModalTitleIcon"" FontFamily=""Segoe MDL2 Assets"" Foreground=""#00F2FF"" FontSize=""15"" VerticalAlignment=""Center"" Margin=""0,0,10,0"" Text=""&#xE722;""/>
            <TextBlock x:Name=""ModalTitleText"" Text=""WORKSPACE ERSTELLEN"" FontFamily=""Consolas"" FontSize=""13"" FontWeight=""Bold"" Foreground=""White"" VerticalAlignment=""Center""/>
          </StackPanel>
          <Border Background=""#20FFFFFF"" Height=""1"" Margin=""0,20,0,0""/>

          <!-- Form Inputs -->
          <StackPanel Margin=""0,20,0,0"">
            <!-- Input: Name -->
            <StackPanel>
              <TextBlock Text=""NAME DES WORKSPACES"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Bold"" Foreground=""#88FFFFFF""/>
              <TextBox x:Name=""TxtModalWorkspaceName"" Text="""" Margin=""0,6,0,0""/>
            </StackPanel>

            <!-- Input: Category Selection -->
            <StackPanel Margin=""0,16,0,0"">
              <TextBlock Text=""KATEGORIE"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Bold"" Foreground=""#88FFFFFF""/>
              <UniformGrid Columns=""2"" Rows=""3"" x:Name=""ModalCategoryGrid"" Margin=""0,8,0,0""/>
            </StackPanel>

            <!-- Input: Icon Selection -->
            <StackPanel Margin=""0,16,0,0"">
              <TextBlock Text=""SYMBOL AUSWÄHLEN"" FontFamily=""Consolas"" FontSize=""9"" FontWeight=""Bold"" Foreground=""#88FFFFFF""/>
              <UniformGrid Columns=""8"" x:Name=""ModalIconGrid"" Margin=""0,8,0,0""/>
            </StackPanel>
          </StackPanel>

          <Border Background=""#20FFFFFF"" Height=""1"" Margin=""0,20,0,0""/>

          <!-- Buttons Row -->
          <Grid Margin=""0,20,0,0"">
            <Button x:Name=""BtnModalDelete"" Style=""{StaticResource SecondaryButtonStyle}"" Content=""Löschen"" Foreground=""Red"" BorderBrush=""#50FF0000"" HorizontalAlignment=""Left"" Visibility=""Collapsed""/>
            <StackPanel Orientation=""Horizontal"" HorizontalAlignment=""Right"">
              <Button x:Name=""BtnModalCancel"" Style=""{StaticResource SecondaryButtonStyle}"" Content=""Abbrechen""/>
              <Button x:Name=""BtnModalSave"" Style=""{StaticResource PrimaryButtonStyle}"" Content=""Erzeugen &amp; Speichern"" Margin=""12,0,0,0""/>
            </StackPanel>
          </Grid>
        </StackPanel>
      </Grid>
    </Grid>
  </Grid>
</Window>";
}
