// Stand-in for the native bundle-info plugin: the version of the game assembly stands for the app bundle's version.
public static class BundlePlugin
{
    public static string GetMainBundleVersion()
    {
        return typeof(BundlePlugin).Assembly.GetName().Version.ToString();
    }
}
