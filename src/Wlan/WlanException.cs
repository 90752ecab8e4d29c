/*
 * A failure of the Windows WLAN API, sorted into the cases the program explains in its own words;
 * any other error keeps the system's message.
 */
using System;
using System.ComponentModel;

namespace KWiFiBackup.Wlan;

public enum WlanFailure
{
    NoWlanSupport,
    ServiceStopped,
    AccessDenied,
    Other
}

public sealed class WlanException : Exception
{
    private const int ErrorAccessDenied = 5;

    private const int ErrorServiceNotActive = 1062;

    public WlanException(WlanFailure failure, string message) : base(message)
    {
        Failure = failure;
    }

    public WlanFailure Failure { get; }

    /// <summary>
    /// Turns a WLAN API error code into the failure it stands for.
    /// </summary>
    internal static WlanException FromCode(uint code)
    {
        string message = new Win32Exception((int)code).Message;
        return (int)code switch
        {
            ErrorServiceNotActive => new WlanException(WlanFailure.ServiceStopped, message),
            ErrorAccessDenied => new WlanException(WlanFailure.AccessDenied, message),
            _ => new WlanException(WlanFailure.Other, message)
        };
    }
}
