/*
 * The Wi-Fi join text that phone cameras read from a QR code: WIFI:T:<type>;S:<ssid>;P:<key>;;
 * with H:true for hidden networks and \ ; , : " escaped. It is made only for networks a phone can
 * join from the code alone.
 */
using System.Text;
using KWiFiBackup.Model;

namespace KWiFiBackup;

public static class WifiQr
{
    /// <summary>
    /// Null for enterprise networks and for keys that cannot be read, which hides the QR button.
    /// </summary>
    public static string? Payload(WifiProfile profile)
    {
        string? type = profile.Security switch
        {
            WifiSecurity.Open or WifiSecurity.EnhancedOpen => "nopass",
            WifiSecurity.Wep => "WEP",
            WifiSecurity.WpaPersonal or WifiSecurity.Wpa2Personal or WifiSecurity.Wpa3Personal => "WPA",
            _ => null
        };
        if (type == null || profile.IsEnterprise || (type != "nopass" && profile.Key == null))
        {
            return null;
        }
        var text = new StringBuilder("WIFI:T:").Append(type).Append(";S:").Append(Escape(profile.Ssid)).Append(';');
        if (type != "nopass")
        {
            text.Append("P:").Append(Escape(profile.Key!)).Append(';');
        }
        if (profile.Hidden)
        {
            text.Append("H:true;");
        }
        return text.Append(';').ToString();
    }

    private static string Escape(string value)
    {
        var text = new StringBuilder();
        foreach (char c in value)
        {
            if (c is '\\' or ';' or ',' or ':' or '"')
            {
                text.Append('\\');
            }
            text.Append(c);
        }
        return text.ToString();
    }
}
