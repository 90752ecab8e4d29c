/*
 * Profiles to restore and where they come from: the text shown under the heading, and how many
 * profiles could not be read and were left out. FromThisPc marks profiles whose protected keys
 * were encrypted by this PC, so they need no warning.
 */
using System.Collections.Generic;
using KWiFiBackup.Model;

namespace KWiFiBackup;

public sealed class RestoreSource
{
    public RestoreSource(string text, IReadOnlyList<WifiProfile> profiles, int unreadable)
    {
        Text = text;
        Profiles = profiles;
        Unreadable = unreadable;
    }

    public string Text { get; }

    public IReadOnlyList<WifiProfile> Profiles { get; }

    public int Unreadable { get; }

    public string Heading { get; set; } = L.Restore_Heading;

    public bool FromThisPc { get; set; }
}
