/*
 * Suggested file names. Whatever goes into them is cleaned of the characters Windows forbids in a
 * file name, whichever system the code runs on.
 */
using System;
using System.Linq;

namespace KWiFiBackup;

public static class FileNames
{
    /// <summary>
    /// The backup name from Save_DefaultName, with the machine name and the date.
    /// </summary>
    public static string Default(string machine, DateTime now)
    {
        return Clean(string.Format(L.Save_DefaultName, machine, now.ToString("yyyy-MM-dd")));
    }

    /// <summary>
    /// Replaces every control character and each of &lt; &gt; : " / \ | ? * with an underscore.
    /// </summary>
    public static string Clean(string name)
    {
        return new string(name.Select(c => c < ' ' || "<>:\"/\\|?*".Contains(c) ? '_' : c).ToArray());
    }
}
