/*
 * Opens the main window at startup, passing it the command-line arguments.
 */
using System.Windows;

namespace Client.Update
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new MainWindow(e.Args).Show();
        }
    }
}
