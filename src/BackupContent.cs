/*
 * What a backup holds: the PC it was made on, when (UTC), and each profile's XML as Windows gave
 * it.
 */
using System;
using System.Collections.Generic;

namespace KWiFiBackup;

public sealed class BackupContent
{
    public BackupContent(string machine, DateTime utcDate, List<string> profileXml)
    {
        Machine = machine;
        UtcDate = utcDate;
        ProfileXml = profileXml;
    }

    public string Machine { get; }

    public DateTime UtcDate { get; }

    public List<string> ProfileXml { get; }
}
