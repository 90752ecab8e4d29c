/*
 * Shows the about dialog: the running assembly's version, fixed privacy, donation and disclaimer
 * text, and two ways to open the browser. Both browser paths go through Open, so each launch is
 * handled the same way.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;

namespace KWiFiBackup
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
            Theme.Attach(this);

            var version = Assembly.GetExecutingAssembly().GetName().Version;
            VersionText.Text = version == null ? "" : version.ToString(3);
        }

        private void Link_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Links open in the browser; the window itself is never navigated away from.
            Open(e.Uri.AbsoluteUri);
            e.Handled = true;
        }

        private void Kofi_Click(object sender, RoutedEventArgs e)
        {
            Open("https://ko-fi.com/example");
        }

        private static void Open(string url)
        {
            try
            {
                // explorer.exe keeps the browser out of this process, which sheds elevation.
                var psi = new ProcessStartInfo("explorer.exe", "\"" + url + "\"") { UseShellExecute = false };
                // The URL is quoted so one with spaces stays a single argument to explorer.exe;
                // exceptions other than the two filtered types are not caught here and reach the
                // caller.
                Process.Start(psi);
            }
            catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException)
            {
                // No browser registered: nothing worth interrupting the user over.
            }
        }
    }
}
