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
        application.Run(controller.Window);
    }
}
