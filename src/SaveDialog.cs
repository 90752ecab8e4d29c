/*
 * Asks whether a backup is protected by a password, and which. With protection on, the two
 * entries must be the same and not empty before the file can be chosen; with it off, the dialog
 * warns that the passwords will be readable.
 */
using System.Windows;

namespace KWiFiBackup;

public partial class SaveDialog : Window
{
    public SaveDialog(int count)
    {
        InitializeComponent();
        Theme.Attach(this);
        HeadingText.Text = string.Format(count == 1 ? L.Save_HeadingOne : L.Save_HeadingMany, count);
        Loaded += delegate { PasswordBox.Focus(); };
    }

    /// <summary>
    /// The chosen password, or null when the file is to be written unencrypted.
    /// </summary>
    public string? Password => EncryptBox.IsChecked == true ? PasswordBox.Password : null;

    private void Changed(object sender, RoutedEventArgs e)
    {
        // The checkbox can report its XAML value while the window is still being built.
        if (!IsLoaded)
        {
            return;
        }
        bool encrypt = EncryptBox.IsChecked == true;
        bool same = PasswordBox.Password == ConfirmBox.Password;
        PasswordPanel.Visibility = encrypt ? Visibility.Visible : Visibility.Collapsed;
        PlainWarning.Visibility = encrypt ? Visibility.Collapsed : Visibility.Visible;
        MismatchText.Visibility = encrypt && !same && ConfirmBox.Password.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
        ChooseButton.IsEnabled = !encrypt || (same && PasswordBox.Password.Length > 0);
    }

    private void Choose_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }
}
