/*
 * Opens the files picked for restoring and makes one RestoreSource of them, following
 * RestoreRules. A protected backup asks for its password; a file that cannot be used is reported
 * and left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace KWiFiBackup;

public static class RestoreLoader
{
    /// <summary>
    /// Null when nothing is to be restored: every file was refused or cancelled, or none holds a
    /// readable profile.
    /// </summary>
    public static RestoreSource? Load(Window owner, string[] files)
    {
        var opened = new List<(string File, BackupContent? Backup, List<string> Profiles)>();
        foreach (string path in files)
        {
            string name = Path.GetFileName(path);
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Refuse(owner, string.Format(L.Restore_ReadFailed, name, ex.Message));
                continue;
            }
            BackupResult result = RestoreRules.Open(data, null, out BackupContent? backup, out List<string> profiles);
            if (result == BackupResult.NeedsPassword)
            {
                var prompt = new PasswordWindow(name, password =>
                {
                    result = RestoreRules.Open(data, password, out backup, out profiles);
                    return result switch
                    {
                        BackupResult.Ok => null,
                        BackupResult.WrongPassword => L.Password_Wrong,
                        BackupResult.NewerVersion => L.Password_NewerFormat,
                        _ => L.Password_Damaged
                    };
                }) { Owner = owner };
                if (prompt.ShowDialog() != true)
                {
                    continue;
                }
            }
            switch (result)
            {
                case BackupResult.Ok:
                    opened.Add((name, backup, profiles));
                    break;
                case BackupResult.NewerVersion:
                    Refuse(owner, string.Format(L.Restore_NewerFormat, name));
                    break;
                case BackupResult.NotABackup:
                    Refuse(owner, string.Format(L.Restore_NotABackup, name));
                    break;
                default:
                    Refuse(owner, string.Format(L.Restore_ReadFailed, name, L.Password_Damaged));
                    break;
            }
        }
        RestoreSource? source = RestoreRules.Join(opened);
        if (source == null && opened.Count > 0)
        {
            Refuse(owner, L.Restore_NothingReadable);
        }
        return source;
    }

    private static void Refuse(Window owner, string message)
    {
        MessageWindow.Show(owner, L.Restore_DialogTitle, message, MessageKind.Error);
    }
}
