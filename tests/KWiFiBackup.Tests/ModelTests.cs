using KWiFiBackup.Model;
using KWiFiBackup.Wlan;
using Xunit;

namespace KWiFiBackup.Tests;

public class ModelTests
{
    [Fact]
    public void Wpa2PersonalWithClearKey()
    {
        string xml = Profiles.Xml("Home", "WPA2PSK", key: "secret");
        WifiProfile p = WifiProfile.Parse(xml)!;
        Assert.Equal(("Home", "Home", WifiSecurity.Wpa2Personal, "secret"), (p.Name, p.Ssid, p.Security, p.Key));
        Assert.False(p.KeyProtected || p.IsEnterprise || p.Hidden);
        Assert.True(p.ConnectsAutomatically);
        Assert.Equal(xml, p.Xml);
    }

    [Fact]
    public void ProtectedKeyIsNotGiven()
    {
        WifiProfile p = WifiProfile.Parse(Profiles.Xml("Office", "WPA2PSK", key: "01000000D08C9DDF", keyProtected: true))!;
        Assert.True(p.KeyProtected);
        Assert.Null(p.Key);
    }

    [Fact]
    public void EnterpriseHasNoKey()
    {
        WifiProfile p = WifiProfile.Parse(Profiles.Xml("Corp", "WPA2", oneX: true))!;
        Assert.Equal(WifiSecurity.Wpa2Enterprise, p.Security);
        Assert.True(p.IsEnterprise);
        Assert.Null(p.Key);
    }

    [Fact]
    public void OpenHiddenManualWithHexSsid()
    {
        WifiProfile p = WifiProfile.Parse(Profiles.OpenHiddenManual)!;
        Assert.Equal(("Guest", "Café", WifiSecurity.Open), (p.Name, p.Ssid, p.Security));
        Assert.True(p.Hidden);
        Assert.False(p.ConnectsAutomatically || p.KeyProtected);
    }

    [Theory]
    [InlineData("open", "WEP", WifiSecurity.Wep, false)]
    [InlineData("shared", "WEP", WifiSecurity.Wep, false)]
    [InlineData("OWE", "AES", WifiSecurity.EnhancedOpen, false)]
    [InlineData("WPAPSK", "TKIP", WifiSecurity.WpaPersonal, false)]
    [InlineData("WPA3SAE", "AES", WifiSecurity.Wpa3Personal, false)]
    [InlineData("WPA", "TKIP", WifiSecurity.WpaEnterprise, true)]
    [InlineData("WPA3ENT192", "GCMP256", WifiSecurity.Wpa3Enterprise, true)]
    public void SecurityFromAuthentication(string authentication, string encryption, WifiSecurity security, bool enterprise)
    {
        WifiProfile p = WifiProfile.Parse(Profiles.Xml("N", authentication, encryption))!;
        Assert.Equal((security, enterprise), (p.Security, p.IsEnterprise));
    }

    [Theory]
    [InlineData("not xml at all")]
    [InlineData("<WLANProfile><name>x</name></WLANProfile>")]
    [InlineData("<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\"><name>x</name></WLANProfile>")]
    public void TextThatIsNoProfileGivesNull(string text)
    {
        Assert.Null(WifiProfile.Parse(text));
    }

    [Fact]
    public void WithoutTheWlanApiEveryStoreCallIsNoWlanSupport()
    {
        Assert.Equal(WlanFailure.NoWlanSupport, Assert.Throws<WlanException>(() => WifiStore.Load(out _)).Failure);
        Assert.Equal(WlanFailure.NoWlanSupport, Assert.Throws<WlanException>(() => WifiStore.Delete("Home")).Failure);
        Assert.Equal(WlanFailure.NoWlanSupport, Assert.Throws<WlanException>(() => WifiStore.Leftovers()).Failure);
        Assert.Equal(WlanFailure.NoWlanSupport, Assert.Throws<WlanException>(() => WifiStore.Write(Profiles.OpenHiddenManual)).Failure);
    }
}
