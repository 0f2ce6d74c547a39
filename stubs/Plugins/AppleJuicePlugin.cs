// Stand-in for the native AppleJuice platform plugin (QQ-style account, sigs, social views): nobody is signed in, no sig exists, views do not open.
using UnityEngine;

public static class AppleJuicePlugin
{
    public class AJUserInfo
    {
        public uint uin;
    }

    public class AJSigInfo
    {
        public enum SigType
        {
            SigTypeA = 1,
        }

        public byte[] sig;
    }

    private static bool initialized;

    public static void Initialize()
    {
        initialized = true;
    }

    public static bool HasInitialized()
    {
        return initialized;
    }

    public static void RegisterPushService()
    {
    }

    public static void Logout()
    {
    }

    public static bool GetCurrentUserInfo(AJUserInfo user)
    {
        return false;
    }

    public static bool GetCurrentUserSigInfo(int sigType, AJSigInfo sig)
    {
        return false;
    }

    public static bool ExchangeSig(int sigType, uint appID)
    {
        return false;
    }

    public static uint GetChannelID()
    {
        return 0;
    }

    public static void LaunchMicroblogView(int microblogType, uint callbackBlogId, string content, string message, string imageName)
    {
    }

    public static void LaunchInviteView(int inviteType)
    {
    }

    public static void LaunchMoreAppView()
    {
    }

    public static WWW LoadHeadIcon(int uin)
    {
        return null;
    }

    public static WWW LoadCachedHeadIcon(string url)
    {
        return null;
    }

    public static void SaveCachedHeadIcon(string url, byte[] bytes)
    {
    }
}
