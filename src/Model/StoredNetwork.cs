/*
 * A profile as Windows stores it: the profile itself, whether group policy or the current user
 * owns it, and its position in the list Windows keeps, which is the order backups are saved in.
 */
namespace KWiFiBackup.Model;

public sealed class StoredNetwork
{
    public StoredNetwork(WifiProfile profile, bool groupPolicy, bool perUser, int order)
    {
        Profile = profile;
        GroupPolicy = groupPolicy;
        PerUser = perUser;
        Order = order;
    }

    public WifiProfile Profile { get; }

    public bool GroupPolicy { get; }

    public bool PerUser { get; }

    public int Order { get; }
}
