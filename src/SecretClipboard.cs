/*
 * Puts a password on the clipboard marked so that Windows keeps it out of the clipboard history
 * and the cloud clipboard. Another program holding the clipboard makes Set fail quietly.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;

namespace KWiFiBackup;

internal static class SecretClipboard
{
    public static DataObject Text(string text)
    {
        var data = new DataObject(DataFormats.UnicodeText, text);
        data.SetData("ExcludeClipboardContentFromMonitorProcessing", new MemoryStream(new byte[1]));
        data.SetData("CanIncludeInClipboardHistory", new MemoryStream(BitConverter.GetBytes(0)));
        data.SetData("CanUploadToCloudClipboard", new MemoryStream(BitConverter.GetBytes(0)));
        return data;
    }

    /// <summary>
    /// False when the clipboard is busy.
    /// </summary>
    public static bool Set(DataObject data)
    {
        try
        {
            Clipboard.SetDataObject(data, true);
            return true;
        }
        catch (COMException)
        {
            return false;
        }
    }
}
