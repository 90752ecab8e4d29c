/*
 * View model for one stored network in the list. Most values come from the profile and are bound
 * OneTime; only Selected and ShowPassword change, and their setters raise PropertyChanged for the
 * properties that depend on them. The constructor preselects selectable rows, computes the QR
 * payload, and joins notes such as a differing SSID, hidden, manual connect, per-user, enterprise,
 * and policy or key protection into one line.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using KWiFiBackup.Model;

namespace KWiFiBackup;

public sealed class NetworkRow : INotifyPropertyChanged
{
    private bool _selected;

    private bool _showPassword;

    internal StoredNetwork Network { get; }

    public string Name => Network.Profile.Name;

    public string Note { get; }

    public Visibility NoteVisibility
    {
        get
        {
            if (Note.Length <= 0)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public string Security => L.SecurityName(Network.Profile.Security);

    /// <summary>
    /// Networks under group policy and networks with a protected key cannot be selected for backup.
    /// </summary>
    public bool CanSelect
    {
        get
        {
            if (!Network.GroupPolicy)
            {
                return !Network.Profile.KeyProtected;
            }
            return false;
        }
    }

    /// <summary>
    /// Tooltip explaining a disabled checkbox; group policy is reported before key protection, and
    /// null means the row is selectable.
    /// </summary>
    public string? Disabled
    {
        get
        {
            if (!Network.GroupPolicy)
            {
                if (!Network.Profile.KeyProtected)
                {
                    return null;
                }
                return L.Disabled_KeyProtected;
            }
            return L.Disabled_GroupPolicy;
        }
    }

    public bool Selected
    {
        get
        {
            return _selected;
        }
        // Selecting an unselectable row is refused, and an unchanged value raises no event, so
        // Select all and Select none only notify rows that actually change.
        set
        {
            if (_selected != value && (!value || CanSelect))
            {
                _selected = value;
                Changed("Selected");
            }
        }
    }

    public bool ShowPassword
    {
        get
        {
            return _showPassword;
        }
        // PasswordText and PasswordMono both depend on this flag, so both are notified.
        set
        {
            if (_showPassword != value)
            {
                _showPassword = value;
                Changed("PasswordText");
                Changed("PasswordMono");
            }
        }
    }

    /// <summary>
    /// Shows the mask or the key when one exists. Without a key it explains why: the key is
    /// protected, there is no password for a non-enterprise profile, or the profile is enterprise.
    /// </summary>
    public string PasswordText
    {
        get
        {
            WifiProfile profile = Network.Profile;
            if (profile.Key != null)
            {
                if (!_showPassword)
                {
                    // The mask has a fixed length, so it doesn't reveal the key's length.
                    return "••••••••••";
                }
                return profile.Key;
            }
            if (profile.KeyProtected)
            {
                return L.Password_Unreadable;
            }
            if (!profile.IsEnterprise)
            {
                return L.Password_None;
            }
            return L.Password_Enterprise;
        }
    }

    /// <summary>
    /// Monospace is used only when an actual key is on screen, not for the mask or the explanatory
    /// texts.
    /// </summary>
    public bool PasswordMono
    {
        get
        {
            if (_showPassword)
            {
                return Network.Profile.Key != null;
            }
            return false;
        }
    }

    public bool HasKey => Network.Profile.Key != null;

    /// <summary>
    /// Hidden rather than Collapsed keeps the button's space in the row's layout.
    /// </summary>
    public Visibility CopyVisibility
    {
        get
        {
            if (Network.Profile.Key == null)
            {
                return Visibility.Hidden;
            }
            return Visibility.Visible;
        }
    }

    public Visibility DeleteVisibility
    {
        get
        {
            if (!Network.GroupPolicy)
            {
                return Visibility.Visible;
            }
            return Visibility.Hidden;
        }
    }

    internal string? QrPayload { get; }

    public Visibility QrVisibility
    {
        get
        {
            if (QrPayload == null)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    internal NetworkRow(StoredNetwork network)
    {
        Network = network;
        WifiProfile profile = network.Profile;
        // Every selectable row starts selected.
        _selected = CanSelect;
        QrPayload = WifiQr.Payload(profile);
        List<string> notes = new List<string>();
        if (!string.Equals(profile.Ssid, profile.Name, System.StringComparison.Ordinal))
        {
            notes.Add(string.Format(L.Note_Ssid, profile.Ssid));
        }
        if (profile.Hidden)
        {
            notes.Add(L.Note_Hidden);
        }
        if (!profile.ConnectsAutomatically)
        {
            notes.Add(L.Note_Manual);
        }
        if (network.PerUser)
        {
            notes.Add(L.Note_PerUser);
        }
        if (profile.IsEnterprise)
        {
            notes.Add(L.Note_Enterprise);
        }
        // As in Disabled, the key-protected note appears only when group policy doesn't already
        // apply.
        if (network.GroupPolicy)
        {
            notes.Add(L.Note_GroupPolicy);
        }
        else if (profile.KeyProtected)
        {
            notes.Add(L.Note_KeyProtected);
        }
        // A hidden, manual-connect network, for example, gives two notes joined by a middle dot;
        // an empty Note collapses its line.
        Note = string.Join(" · ", notes);
    }

    private void Changed(string property)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
    }
}
