/*
 * Modal dialog for messages and confirmations. Show builds the window, picks an icon glyph and a
 * theme brush by kind, and sets up Yes and No buttons for questions or a single OK button
 * otherwise. It returns true only when the Yes or OK button was clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace KWiFiBackup;

public partial class MessageWindow : Window
{
    private MessageWindow()
    {
        InitializeComponent();
        Theme.Attach(this);
    }

    internal static bool Show(Window owner, string title, string message, MessageKind kind, string? yes = null, string? no = null)
    {
        MessageWindow window = new MessageWindow
        {
            Title = title
        };
        window.MessageText.Text = message;
        var (icon, key) = kind switch
        {
            MessageKind.Success => ("\ue930", "SuccessBrush"), 
            MessageKind.Warning => ("\ue7ba", "WarningBrush"), 
            MessageKind.Error => ("\ue783", "ErrorBrush"), 
            MessageKind.Question => ("\ue9ce", "AccentBrush"), 
            _ => ("\ue946", "AccentBrush"), 
        };
        window.IconText.Text = icon;
        // A resource reference rather than a fixed brush, so the icon color follows later theme
        // changes.
        window.IconText.SetResourceReference(Control.ForegroundProperty, key);
        if (kind == MessageKind.Question)
        {
            window.YesButton.Content = yes ?? L.Button_Yes;
            window.NoButton.Content = no ?? L.Button_No;
            window.NoButton.Visibility = Visibility.Visible;
        }
        else
        {
            window.YesButton.Content = L.Button_Ok;
            // Making OK also the cancel button lets Escape close a plain message.
            window.YesButton.IsCancel = true;
        }
        // Only a loaded owner is attached; otherwise the dialog centers on the screen.
        if (owner != null && owner.IsLoaded)
        {
            window.Owner = owner;
        }
        else
        {
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
        return window.ShowDialog() == true;
    }

    private void Yes_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }

    private void No_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }
}
