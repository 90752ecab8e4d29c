using KWiFiBackup.Model;
using Xunit;

namespace KWiFiBackup.Tests;

public class QrTests
{
    [Fact]
    public void PersonalNetworkEscapesSsidAndKey()
    {
        WifiProfile p = WifiProfile.Parse(Profiles.Xml("My;Net,\"x\"", "WPA2PSK", key: @"p:a\ss"))!;
        Assert.Equal(@"WIFI:T:WPA;S:My\;Net\,\""x\"";P:p\:a\\ss;;", WifiQr.Payload(p));
    }

    [Fact]
    public void OpenHiddenNetworkHasNoPassword()
    {
        Assert.Equal("WIFI:T:nopass;S:Café;H:true;;", WifiQr.Payload(WifiProfile.Parse(Profiles.OpenHiddenManual)!));
    }

    [Fact]
    public void NoCodeForEnterpriseOrProtectedKey()
    {
        Assert.Null(WifiQr.Payload(WifiProfile.Parse(Profiles.Xml("Corp", "WPA2", oneX: true))!));
        Assert.Null(WifiQr.Payload(WifiProfile.Parse(Profiles.Xml("Office", "WPA2PSK", key: "0100", keyProtected: true))!));
    }
}
