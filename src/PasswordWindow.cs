/*
 * Asks for the password of a protected backup. Each try goes to the open function, which returns
 * null when the file opened and otherwise the text to show; the window stays open until a try
 * succeeds or the user cancels.
 */
using System;
using System.Windows;

namespace KWiFiBackup;

public partial class PasswordWindow : Window
{
    private readonly Func<string, string?> _open;

    public PasswordWindow(string file, Func<string, string?> open)
    {
        InitializeComponent();
        Theme.Attach(this);
        _open = open;
        FileText.Text = string.Format(L.Password_File, file);
        Loaded += delegate { PasswordBox.Focus(); };
    }

    private void Open_Click(object sender, RoutedEventArgs e)
    {
        string? problem = _open(PasswordBox.Password);
        if (problem == null)
        {
            DialogResult = true;
            return;
        }
        ErrorText.Text = problem;
        ErrorText.Visibility = Visibility.Visible;
        PasswordBox.Clear();
        PasswordBox.Focus();
    }
}
