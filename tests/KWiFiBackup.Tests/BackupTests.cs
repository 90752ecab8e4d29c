using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace KWiFiBackup.Tests;

public class BackupTests
{
    private static readonly DateTime Date = new DateTime(2026, 12, 24, 10, 30, 0, DateTimeKind.Utc);

    internal static byte[] Backup(string? password, params string[] profiles)
    {
        return BackupFile.Write(new BackupContent("PC-1", Date, new List<string>(profiles)), password);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("correct horse")]
    public void SavedBackupReadsBack(string? password)
    {
        string[] profiles = { Profiles.Xml("Home", "WPA2PSK", key: "secret"), Profiles.OpenHiddenManual };
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".kwifi");
        File.WriteAllText(path, "an older backup");
        try
        {
            SafeFile.Write(path, Backup(password, profiles));
            byte[] file = File.ReadAllBytes(path);
            Assert.Equal(password == null, Encoding.UTF8.GetString(file).Contains("secret"));
            if (password != null)
            {
                Assert.Equal(BackupResult.NeedsPassword, BackupFile.Read(file, null, out _));
            }
            Assert.Equal(BackupResult.Ok, BackupFile.Read(file, password, out BackupContent? content));
            Assert.Equal(("PC-1", Date, DateTimeKind.Utc), (content!.Machine, content.UtcDate, content.UtcDate.Kind));
            Assert.Equal(profiles, content.ProfileXml);
            Assert.False(File.Exists(path + ".tmp"));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void WrongPasswordChangedByteAndNewerVersionAreTold()
    {
        byte[] file = Backup("right", Profiles.OpenHiddenManual);
        Assert.Equal(BackupResult.WrongPassword, BackupFile.Read(file, "wrong", out _));

        byte[] changed = (byte[])file.Clone();
        int data = Encoding.ASCII.GetString(changed).IndexOf("\"Data\": \"", StringComparison.Ordinal) + 12;
        changed[data] = (byte)(changed[data] == (byte)'A' ? 'B' : 'A');
        Assert.Equal(BackupResult.WrongPassword, BackupFile.Read(changed, "right", out _));

        byte[] newer = (byte[])file.Clone();
        newer["KWiFiBackup ".Length] = (byte)'2';
        Assert.Equal(BackupResult.NewerVersion, BackupFile.Read(newer, "right", out _));

        byte[] plain = Backup(null, Profiles.OpenHiddenManual);
        Assert.Equal(BackupResult.Damaged, BackupFile.Read(plain[..(plain.Length / 2)], null, out _));
    }

    [Fact]
    public void DefaultNameIsValidOnWindows()
    {
        string name = FileNames.Default("PC:1/x", new DateTime(2026, 12, 24, 23, 59, 0));
        Assert.Contains("PC_1_x", name);
        Assert.Contains("2026-12-24", name);
        Assert.Equal(-1, name.IndexOfAny("<>:\"/\\|?*".ToCharArray()));
    }
}
