// Stand-in for the native GalviTra plugin (video ads, cross-sell button, tracking): no ad is ever available, so a video request is answered at once as not watched.
public static class GalviTraPlugin
{
    public static void Initialize(string appID, string secret)
    {
    }

    public static void ShowCrossSellButton()
    {
    }

    public static void ShowCrossSellButtonAtPosition(int position)
    {
    }

    public static void HideCrossSellButton()
    {
    }

    public static void DisplayVideoAds()
    {
        GalviTraLisenter listener = GameMain.Inst.GetGalviTraListener();
        if (listener != null)
        {
            listener.SW_OnVideoAdFinishedResponse(bool.FalseString);
        }
    }

    public static void Track_GameStart()
    {
    }

    public static void Track_GameFeedFromChannel(string channel)
    {
    }
}
