/*
 * One Wi-Fi profile read from the WLANProfile XML that the WLAN API returns and that Windows
 * exports. Only what the program shows or decides on is read; Xml keeps the text as it was, since
 * that is what gets backed up and written back. Parse returns null for text that is not a
 * readable WLAN profile, so callers can count or refuse it.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace KWiFiBackup.Model;

public sealed class WifiProfile
{
    private static readonly XNamespace Ns = "http://www.microsoft.com/networking/WLAN/profile/v1";

    private WifiProfile(string xml, string name, string ssid)
    {
        Xml = xml;
        Name = name;
        Ssid = ssid;
    }

    public string Xml { get; }

    public string Name { get; }

    public string Ssid { get; }

    public bool Hidden { get; private set; }

    public bool ConnectsAutomatically { get; private set; }

    public WifiSecurity Security { get; private set; }

    /// <summary>
    /// True for 802.1X authentication, whose user names and certificates are not in the profile.
    /// </summary>
    public bool IsEnterprise { get; private set; }

    public bool KeyProtected { get; private set; }

    /// <summary>
    /// The key in clear text, or null when there is none or Windows gave it only encrypted.
    /// </summary>
    public string? Key { get; private set; }

    public static WifiProfile? Parse(string xml)
    {
        XElement root;
        try
        {
            root = XDocument.Parse(xml).Root!;
        }
        catch (XmlException)
        {
            return null;
        }
        if (root.Name != Ns + "WLANProfile")
        {
            return null;
        }
        string? name = Text(root, "name");
        XElement? ssidConfig = root.Element(Ns + "SSIDConfig");
        XElement? ssid = ssidConfig?.Element(Ns + "SSID");
        string? ssidName = Text(ssid, "name") ?? Hex(Text(ssid, "hex"));
        if (string.IsNullOrEmpty(name) || ssidName == null)
        {
            return null;
        }
        XElement? security = root.Element(Ns + "MSM")?.Element(Ns + "security");
        XElement? authEncryption = security?.Element(Ns + "authEncryption");
        string authentication = Text(authEncryption, "authentication") ?? "open";
        string encryption = Text(authEncryption, "encryption") ?? "none";
        XElement? sharedKey = security?.Element(Ns + "sharedKey");
        bool keyProtected = IsTrue(Text(sharedKey, "protected"));
        return new WifiProfile(xml, name, ssidName)
        {
            Hidden = IsTrue(Text(ssidConfig, "nonBroadcast")),
            ConnectsAutomatically = !string.Equals(Text(root, "connectionMode"), "manual", StringComparison.OrdinalIgnoreCase),
            Security = SecurityOf(authentication, encryption),
            IsEnterprise = IsTrue(Text(authEncryption, "useOneX"))
                || authentication.ToUpperInvariant() is "WPA" or "WPA2" or "WPA3" or "WPA3ENT" or "WPA3ENT192",
            KeyProtected = keyProtected,
            Key = keyProtected ? null : Text(sharedKey, "keyMaterial")
        };
    }

    private static WifiSecurity SecurityOf(string authentication, string encryption)
    {
        return authentication.ToUpperInvariant() switch
        {
            "OPEN" => string.Equals(encryption, "WEP", StringComparison.OrdinalIgnoreCase) ? WifiSecurity.Wep : WifiSecurity.Open,
            "SHARED" => WifiSecurity.Wep,
            "OWE" => WifiSecurity.EnhancedOpen,
            "WPAPSK" => WifiSecurity.WpaPersonal,
            "WPA2PSK" => WifiSecurity.Wpa2Personal,
            "WPA3SAE" => WifiSecurity.Wpa3Personal,
            "WPA" => WifiSecurity.WpaEnterprise,
            "WPA2" => WifiSecurity.Wpa2Enterprise,
            "WPA3" or "WPA3ENT" or "WPA3ENT192" => WifiSecurity.Wpa3Enterprise,
            _ => (WifiSecurity)(-1)
        };
    }

    private static string? Text(XElement? parent, string name)
    {
        return parent?.Element(Ns + name)?.Value.Trim();
    }

    private static bool IsTrue(string? value)
    {
        return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The SSID from its hex form, as UTF-8 text; null when it is missing or not hex.
    /// </summary>
    private static string? Hex(string? hex)
    {
        if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0 || !hex.All(Uri.IsHexDigit))
        {
            return null;
        }
        return Encoding.UTF8.GetString(Convert.FromHexString(hex));
    }
}
