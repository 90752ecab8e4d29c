/*
 * The kind of security a saved network uses, as L.SecurityName names it. A profile whose
 * authentication is none of these gets a value outside the list, which L shows as "Other".
 */
namespace KWiFiBackup.Model;

public enum WifiSecurity
{
    Open,
    EnhancedOpen,
    Wep,
    WpaPersonal,
    Wpa2Personal,
    Wpa3Personal,
    WpaEnterprise,
    Wpa2Enterprise,
    Wpa3Enterprise
}
