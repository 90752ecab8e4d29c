using System.Collections.Generic;
using System.Text;
using Xunit;

namespace KWiFiBackup.Tests;

public class RestoreTests
{
    private static RestoreSource? Load(byte[] data, string? password, string file = "a.kwifi")
    {
        Assert.Equal(BackupResult.Ok, RestoreRules.Open(data, password, out BackupContent? backup, out List<string> profiles));
        return RestoreRules.Join(new[] { (file, backup, profiles) });
    }

    [Fact]
    public void PlainBackupGivesItsProfilesDateAndPc()
    {
        byte[] file = BackupTests.Backup(null, Profiles.Xml("Home", "WPA2PSK", key: "k"), Profiles.OpenHiddenManual);
        RestoreSource source = Load(file, null)!;
        Assert.Equal(new[] { "Home", "Guest" }, new[] { source.Profiles[0].Name, source.Profiles[1].Name });
        Assert.Equal(0, source.Unreadable);
        Assert.Equal(L.Restore_Heading, source.Heading);
        string date = new System.DateTime(2026, 12, 24, 10, 30, 0, System.DateTimeKind.Utc).ToLocalTime().ToString("g");
        Assert.Equal(string.Format(L.Restore_FromFileDatePc, "a.kwifi", date, "PC-1"), source.Text);
    }

    [Fact]
    public void ProtectedBackupOpensOnlyWithItsPassword()
    {
        byte[] file = BackupTests.Backup("right", Profiles.OpenHiddenManual);
        Assert.Equal(BackupResult.NeedsPassword, RestoreRules.Open(file, null, out _, out _));
        Assert.Equal(BackupResult.WrongPassword, RestoreRules.Open(file, "wrong", out _, out _));
        Assert.Equal("Guest", Load(file, "right")!.Profiles[0].Name);
    }

    [Fact]
    public void WindowsProfileXmlIsOneProfile()
    {
        RestoreSource source = Load(Encoding.UTF8.GetBytes(Profiles.OpenHiddenManual), null, "Wi-Fi-Guest.xml")!;
        Assert.Equal("Guest", Assert.Single(source.Profiles).Name);
        Assert.Equal(string.Format(L.Restore_FromWindowsXml, "Wi-Fi-Guest.xml"), source.Text);
    }

    [Fact]
    public void FileThatIsNeitherIsRefused()
    {
        Assert.Equal(BackupResult.NotABackup, RestoreRules.Open(Encoding.UTF8.GetBytes("<note>hello</note>"), null, out _, out _));
    }

    [Fact]
    public void UnreadableProfilesAreCountedAndSaid()
    {
        RestoreSource source = Load(BackupTests.Backup(null, "<broken", Profiles.OpenHiddenManual), null)!;
        Assert.Equal(("Guest", 1), (Assert.Single(source.Profiles).Name, source.Unreadable));
        Assert.EndsWith("\n" + string.Format(L.Restore_SomeUnreadableOne, 1), source.Text);
        Assert.Null(Load(BackupTests.Backup(null, "<broken"), null));
    }

    [Fact]
    public void SeveralFilesAreCounted()
    {
        var xml = new List<string> { Profiles.OpenHiddenManual };
        RestoreSource source = RestoreRules.Join(new[] { ("a.xml", (BackupContent?)null, xml), ("b.xml", null, xml) })!;
        Assert.Equal((2, string.Format(L.Restore_FromFiles, 2)), (source.Profiles.Count, source.Text));
    }
}
