using System;
using System.Windows;

public class App
{
    [STAThread]
    public static void Main(string[] args)
    {
        Application application = new Application();
        // An open HUD overlay must not keep the process alive once the main window is closed.
        application.ShutdownMode = ShutdownMode.OnMainWindowClose;
        MainWindowController controller = new MainWindowController();
        // Autostart passes --background, so the deck waits in the taskbar.
        if (Array.IndexOf(args, "--background") >= 0)
        {
            controller.Window.WindowState = WindowState.Minimized;
        }
        application.Run(controller.Window);
    }
}
