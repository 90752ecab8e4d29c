/*
 * The .kwifi backup format. A file starts with the line "KWiFiBackup <version>" and goes on with
 * JSON: the content itself in the clear, or, with a password, the content encrypted with AES-256
 * in GCM mode under a key derived from the password and a random salt by PBKDF2. GCM's tag makes
 * a wrong password and a changed or damaged file both fail to decrypt.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace KWiFiBackup;

/// <summary>
/// What reading a file gave: the content, or why there is none.
/// </summary>
public enum BackupResult
{
    Ok,
    NotABackup,
    Damaged,
    NewerVersion,
    NeedsPassword,
    WrongPassword
}

public static class BackupFile
{
    private const string Magic = "KWiFiBackup ";

    private const int Version = 1;

    private const int Iterations = 600_000;

    private const int TagSize = 16;

    /// <summary>
    /// Indented, with XML left unescaped, so a file without a password reads in any text editor.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
    {
        WriteIndented = true,
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
    };

    private sealed record Sealed(byte[] Salt, byte[] Nonce, byte[] Data);

    public static byte[] Write(BackupContent content, string? password)
    {
        byte[] body = JsonSerializer.SerializeToUtf8Bytes(content, Options);
        if (password != null)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            byte[] nonce = RandomNumberGenerator.GetBytes(AesGcm.NonceByteSizes.MaxSize);
            byte[] data = new byte[body.Length + TagSize];
            using (var aes = new AesGcm(Key(password, salt), TagSize))
            {
                aes.Encrypt(nonce, body, data.AsSpan(0, body.Length), data.AsSpan(body.Length));
            }
            body = JsonSerializer.SerializeToUtf8Bytes(new Sealed(salt, nonce, data), Options);
        }
        return [.. Encoding.ASCII.GetBytes(Magic + Version + "\n"), .. body];
    }

    /// <summary>
    /// Reads a file's bytes; password may be null until NeedsPassword asks for one.
    /// </summary>
    public static BackupResult Read(byte[] file, string? password, out BackupContent? content)
    {
        content = null;
        int end = Array.IndexOf(file, (byte)'\n');
        string header = Encoding.ASCII.GetString(file, 0, end < 0 ? Math.Min(file.Length, 64) : end);
        if (!header.StartsWith(Magic, StringComparison.Ordinal))
        {
            return BackupResult.NotABackup;
        }
        if (end < 0 || !int.TryParse(header.AsSpan(Magic.Length), NumberStyles.None, CultureInfo.InvariantCulture, out int version))
        {
            return BackupResult.Damaged;
        }
        if (version > Version)
        {
            return BackupResult.NewerVersion;
        }
        try
        {
            byte[] body = file[(end + 1)..];
            using (JsonDocument document = JsonDocument.Parse(body))
            {
                if (document.RootElement.ValueKind == JsonValueKind.Object && document.RootElement.TryGetProperty("Data", out _))
                {
                    Sealed? sealedBody = document.Deserialize<Sealed>();
                    if (sealedBody?.Salt == null || sealedBody.Nonce == null || sealedBody.Data == null || sealedBody.Data.Length < TagSize)
                    {
                        return BackupResult.Damaged;
                    }
                    if (password == null)
                    {
                        return BackupResult.NeedsPassword;
                    }
                    body = new byte[sealedBody.Data.Length - TagSize];
                    using var aes = new AesGcm(Key(password, sealedBody.Salt), TagSize);
                    aes.Decrypt(sealedBody.Nonce, sealedBody.Data.AsSpan(0, body.Length), sealedBody.Data.AsSpan(body.Length), body);
                }
            }
            content = JsonSerializer.Deserialize<BackupContent>(body);
            if (content?.Machine == null || content.ProfileXml == null || content.ProfileXml.Contains(null!))
            {
                content = null;
                return BackupResult.Damaged;
            }
            return BackupResult.Ok;
        }
        catch (CryptographicException)
        {
            return BackupResult.WrongPassword;
        }
        catch (Exception e) when (e is JsonException || e is ArgumentException)
        {
            return BackupResult.Damaged;
        }
    }

    private static byte[] Key(string password, byte[] salt)
    {
        return Rfc2898DeriveBytes.Pbkdf2(password, salt, Iterations, HashAlgorithmName.SHA256, 32);
    }
}
