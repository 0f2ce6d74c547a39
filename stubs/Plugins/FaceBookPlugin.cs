// Stand-in for the native Facebook plugin: there is never a session, and a login attempt is answered as failed on the
// next frame, after the call has returned, as the platform's reply comes.
using System.Collections;
using System.Collections.Generic;

public static class FaceBookPlugin
{
    public static void Initialize(string appID, string permission)
    {
    }

    public static void Login()
    {
        FacebookListener listener = GameMain.Inst.GetFacebookLinstener();
        if (listener != null)
        {
            listener.StartCoroutine(AnswerLogin(listener));
        }
    }

    static IEnumerator AnswerLogin(FacebookListener listener)
    {
        yield return null;
        listener.FB_OnLoginResponse(bool.FalseString);
    }

    public static void Logout()
    {
    }

    public static bool IsSessionValid()
    {
        return false;
    }

    public static long GetAccessTokenUID()
    {
        return 0;
    }

    public static string GetAccessTokenKey()
    {
        return string.Empty;
    }

    public static List<long> GetFriendsInAppUIDs()
    {
        return new List<long>();
    }

    public static void QueryUserInfo()
    {
    }

    public static void QueryFriendsInApp()
    {
    }

    public static void UploadImage(string imageName, string imageCaption)
    {
    }

    public static void ShareWithoutDialog(string name, string caption, string description, string link, string picture)
    {
    }
}
