/*
 * The rules RestoreLoader follows, kept free of WPF: what kind of file was opened, and the one
 * source that the opened files make together.
 */
using System.Collections.Generic;
using System.IO;
using KWiFiBackup.Model;

namespace KWiFiBackup;

public static class RestoreRules
{
    /// <summary>
    /// Opens a file as a backup or, when it is none, as a profile exported by Windows, which gives
    /// Ok with a null backup. Profiles holds the profile texts of an Ok result.
    /// </summary>
    public static BackupResult Open(byte[] data, string? password, out BackupContent? backup, out List<string> profiles)
    {
        BackupResult result = BackupFile.Read(data, password, out backup);
        profiles = backup?.ProfileXml ?? new List<string>();
        if (result != BackupResult.NotABackup)
        {
            return result;
        }
        string text = new StreamReader(new MemoryStream(data), true).ReadToEnd();
        if (WifiProfile.Parse(text) == null)
        {
            return BackupResult.NotABackup;
        }
        profiles.Add(text);
        return BackupResult.Ok;
    }

    /// <summary>
    /// Joins the opened files; profiles that cannot be read are counted and said in the text.
    /// Null when no profile can be read.
    /// </summary>
    public static RestoreSource? Join(IReadOnlyList<(string File, BackupContent? Backup, List<string> Profiles)> files)
    {
        var profiles = new List<WifiProfile>();
        int unreadable = 0;
        foreach ((_, _, List<string> texts) in files)
        {
            foreach (string xml in texts)
            {
                WifiProfile? profile = WifiProfile.Parse(xml);
                if (profile == null)
                {
                    unreadable++;
                }
                else
                {
                    profiles.Add(profile);
                }
            }
        }
        if (profiles.Count == 0)
        {
            return null;
        }
        string text = files.Count == 1 ? From(files[0].File, files[0].Backup) : string.Format(L.Restore_FromFiles, files.Count);
        if (unreadable > 0)
        {
            text += "\n" + string.Format(unreadable == 1 ? L.Restore_SomeUnreadableOne : L.Restore_SomeUnreadableMany, unreadable);
        }
        return new RestoreSource(text, profiles, unreadable);
    }

    private static string From(string file, BackupContent? backup)
    {
        if (backup == null)
        {
            return string.Format(L.Restore_FromWindowsXml, file);
        }
        if (backup.UtcDate == default)
        {
            return string.Format(L.Restore_FromFile, file);
        }
        string date = backup.UtcDate.ToLocalTime().ToString("g");
        return backup.Machine.Length == 0
            ? string.Format(L.Restore_FromFileDate, file, date)
            : string.Format(L.Restore_FromFileDatePc, file, date, backup.Machine);
    }
}
