// Builds WLAN profile XML of the shape Windows exports, for the tests.
using System.Security;

namespace KWiFiBackup.Tests;

internal static class Profiles
{
    public static string Xml(string name, string authentication, string encryption = "AES", string? key = null,
        bool keyProtected = false, bool oneX = false)
    {
        string sharedKey = key == null ? "" : $"<sharedKey><keyType>passPhrase</keyType><protected>{Bool(keyProtected)}</protected>"
            + $"<keyMaterial>{SecurityElement.Escape(key)}</keyMaterial></sharedKey>";
        return $"""
            <?xml version="1.0"?>
            <WLANProfile xmlns="http://www.microsoft.com/networking/WLAN/profile/v1">
                <name>{SecurityElement.Escape(name)}</name>
                <SSIDConfig><SSID><name>{SecurityElement.Escape(name)}</name></SSID><nonBroadcast>false</nonBroadcast></SSIDConfig>
                <connectionType>ESS</connectionType>
                <connectionMode>auto</connectionMode>
                <MSM><security>
                    <authEncryption><authentication>{authentication}</authentication><encryption>{encryption}</encryption><useOneX>{Bool(oneX)}</useOneX></authEncryption>
                    {sharedKey}
                </security></MSM>
            </WLANProfile>
            """;
    }

    /// <summary>
    /// An open network that does not broadcast its name, connects manually and gives its SSID
    /// ("Café") only in hex, as Windows writes it.
    /// </summary>
    public const string OpenHiddenManual = """
        <WLANProfile xmlns="http://www.microsoft.com/networking/WLAN/profile/v1">
            <name>Guest</name>
            <SSIDConfig><SSID><hex>436166C3A9</hex></SSID><nonBroadcast>true</nonBroadcast></SSIDConfig>
            <connectionType>ESS</connectionType>
            <connectionMode>manual</connectionMode>
            <MSM><security><authEncryption><authentication>open</authentication><encryption>none</encryption><useOneX>false</useOneX></authEncryption></security></MSM>
        </WLANProfile>
        """;

    private static string Bool(bool value) => value ? "true" : "false";
}
