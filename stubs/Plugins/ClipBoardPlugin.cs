// Stand-in for the native clipboard plugin: this host has no clipboard to fill, so the text is dropped.
public static class ClipBoardPlugin
{
    public static void SetString(string text)
    {
    }
}
