/*
 * Starts the application by hand. It installs a last-resort handler for UI-thread exceptions,
 * starts theming, then creates and shows the main window, which is also the owner of any error
 * dialog.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace KWiFiBackup
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // An unexpected failure becomes a dialog, not a process that simply disappears.
            DispatcherUnhandledException += OnUnhandledException;

            Theme.Start();

            var window = new MainWindow();
            // Set here because App.xaml declares no StartupUri; the exception handler passes this
            // window as the dialog owner.
            MainWindow = window;
            window.Show();
        }

        private void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking it handled keeps the process running after the message instead of letting
            // the exception end it.
            e.Handled = true;
            try
            {
                MessageWindow.Show(MainWindow, L.Error_UnexpectedTitle,
                    L.Error_Unexpected + "\n\n" + e.Exception.Message, MessageKind.Error);
            }
            catch
            {
                // If the custom dialog fails too, the stock message box shows the full exception
                // text, stack trace included, rather than only the message.
                System.Windows.MessageBox.Show(e.Exception.ToString(), "KWiFiBackup",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
