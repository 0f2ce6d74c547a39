// Stand-in for the parser of the AppleJuice plugin's replies; the stand-in plugin sends none, so a reply is whatever a caller passes: "<activeType>" for an invite, "<true|false>,<sigType>" for a sig exchange.
public static class AppleJuiceHelper
{
    public static bool ParseInviteServiceSuccessResponse(string message, ref int inviteActiveType)
    {
        return int.TryParse(message, out inviteActiveType);
    }

    public static bool ParseExchangeSigResponse(string message, out bool result, out int sigType)
    {
        result = false;
        sigType = 0;
        string[] parts = message.Split(',');
        return parts.Length == 2 && bool.TryParse(parts[0], out result) && int.TryParse(parts[1], out sigType);
    }
}
