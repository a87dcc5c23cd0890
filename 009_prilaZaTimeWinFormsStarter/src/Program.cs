/*
 * Starts the WinForms client. log4net is configured from log4net.config beside the executable
 * before anything else. Unhandled UI-thread exceptions go to the main view, and its async
 * initialization begins once the window has been shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net.Config;

namespace prilaZa.Time.WinForms.Starter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var mainView = new MainView();
            Application.ThreadException += mainView.UnhandledThreadExceptionHandler;
            mainView.Shown += async (sender, e) => await mainView.InitializeAsync();
            Application.Run(mainView);
        }
    }
}
