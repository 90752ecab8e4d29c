/*
 * What a MessageWindow says, which picks its icon and colour; Question also gives it Yes and No
 * buttons.
 */
namespace KWiFiBackup;

public enum MessageKind
{
    Information,
    Success,
    Warning,
    Error,
    Question
}
