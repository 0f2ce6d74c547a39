// Stand-in for the parser of the Facebook plugin's replies: a reply is "True" or "False" (the stand-in plugin only sends a failed login).
public static class FacebookHelper
{
    public static bool ParseOnLoginResponseResult(string message, out bool result)
    {
        return bool.TryParse(message, out result);
    }

    public static bool ParseOnQueryUserInfoResponseResult(string message, out bool result)
    {
        return bool.TryParse(message, out result);
    }

    public static bool ParseOnQueryFriendsResponseResult(string message, out bool result)
    {
        return bool.TryParse(message, out result);
    }

    public static bool ParseOnUploadImageResponseResult(string message, out bool result)
    {
        return bool.TryParse(message, out result);
    }

    public static bool ParseOnShareWithoutDialogResponseResult(string message, out bool result)
    {
        return bool.TryParse(message, out result);
    }
}
