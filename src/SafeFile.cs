/*
 * Writes a file so that a failure never leaves a half-written file in place of an existing one:
 * the data goes to a file beside it first, which then replaces the target.
 */
using System.IO;

namespace KWiFiBackup;

public static class SafeFile
{
    public static void Write(string path, byte[] data)
    {
        string temp = path + ".tmp";
        try
        {
            using (var stream = new FileStream(temp, FileMode.Create, FileAccess.Write))
            {
                stream.Write(data);
                stream.Flush(true);
            }
            File.Move(temp, path, true);
        }
        catch
        {
            File.Delete(temp);
            throw;
        }
    }
}
