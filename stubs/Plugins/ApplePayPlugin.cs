// Stand-in for the native ApplePay billing plugin (save-currency, save-account and user-centre views): the views never open, so nothing is ever paid.
public static class ApplePayPlugin
{
    private static bool initialized;

    public static void Initialize()
    {
        initialized = true;
    }

    public static bool HasInitialized()
    {
        return initialized;
    }

    public static void LaunchSaveCurrencyView(string appName, byte[] sig, uint uin, string offerId, string appUnit, uint channelID, int amt1, int amt2, int amt3)
    {
    }

    public static void LaunchSaveAccountView(string appName, byte[] sig, uint uin, string offerId, string appUnit, uint channelID, int amt1, int amt2, int amt3)
    {
    }

    public static void LaunchUserCenterView(string appName, byte[] sig, uint uin, string offerId, string appUnit, uint channelID, int amt1, int amt2, int amt3)
    {
    }
}
