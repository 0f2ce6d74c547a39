// Stand-in for the native SMS/e-mail plugin: this host sends neither, so SMS is reported unavailable and nothing is sent.
public static class MessagePlugin
{
    public static bool CanSendSMSMessage()
    {
        return false;
    }

    public static void SendEmail(string to, string cc, string bcc, string subject, string body)
    {
    }

    public static void SendSMSMessage(string message)
    {
    }
}
