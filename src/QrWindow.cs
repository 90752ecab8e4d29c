/*
 * Shows the QR code that lets a phone join a network, drawn by QRCoder as a PNG, and saves or
 * copies that picture. The outcome of saving or copying shows under the warning.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using KWiFiBackup.Model;
using Microsoft.Win32;
using QRCoder;

namespace KWiFiBackup;

public partial class QrWindow : Window
{
    private readonly WifiProfile _profile;

    private readonly byte[] _png;

    private readonly BitmapImage _image = new BitmapImage();

    public QrWindow(WifiProfile profile, string payload)
    {
        InitializeComponent();
        Theme.Attach(this);
        _profile = profile;
        CaptionText.Text = string.Format(L.Qr_Caption, profile.Name);
        using (var generator = new QRCodeGenerator())
        using (QRCodeData data = generator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.M))
        {
            _png = new PngByteQRCode(data).GetGraphic(10);
        }
        _image.BeginInit();
        _image.CacheOption = BitmapCacheOption.OnLoad;
        _image.StreamSource = new MemoryStream(_png);
        _image.EndInit();
        _image.Freeze();
        QrImage.Source = _image;
    }

    private void Save_Click(object sender, RoutedEventArgs e)
    {
        var file = new SaveFileDialog
        {
            Title = L.Qr_SaveTitle,
            Filter = L.Qr_Filter + "|*.png",
            DefaultExt = ".png",
            AddExtension = true,
            FileName = FileNames.Clean(string.Format(L.Qr_DefaultName, _profile.Name)),
            OverwritePrompt = true
        };
        if (file.ShowDialog(this) != true)
        {
            return;
        }
        try
        {
            SafeFile.Write(file.FileName, _png);
            Report(string.Format(L.Qr_Saved, file.FileName));
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            Report(string.Format(L.Save_Failed, file.FileName, ex.Message));
        }
    }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        var data = new DataObject();
        data.SetImage(_image);
        Report(SecretClipboard.Set(data) ? L.Qr_Copied : L.Qr_CopyFailed);
    }

    private void Report(string text)
    {
        StatusText.Text = text;
        StatusText.Visibility = Visibility.Visible;
    }
}
