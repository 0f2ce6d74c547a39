/// <summary>
/// Private message types about trust (avatar lock); the guild ones are in GuildMessageType and
/// these follow them.
/// </summary>
public class MailDefines
{
    public enum MailMessageType
    {
        MMT_Avatar_Lock_Success = 22,
        MMT_Avatar_Lock_System = 23,
        MMT_Avatar_Lock_NotAllowed = 24,
    }
}
