// Stand-in for the parser of the GalviTra plugin's video-ad reply: "True" when the ad was watched to the end, "False" otherwise.
public static class GalviTraHelper
{
    public static bool ParseOnVideoAdFinishedResponseResult(string message, out bool result)
    {
        return bool.TryParse(message, out result);
    }
}
