using System.Text;

/// <summary>
/// Resource paths use '/' as separator whatever the platform.
/// </summary>
public static class PathUtility
{
    public const char DirChar = '/';

    /// <summary>
    /// Turns every '\' into '/'.
    /// </summary>
    public static string UnifyPath(string path)
    {
        return path.Replace('\\', DirChar);
    }

    /// <summary>
    /// Joins the parts with one '/' between each, skipping empty parts, e.g. ("a/", "b", "c")
    /// gives "a/b/c".
    /// </summary>
    public static string CmbPath(params string[] paths)
    {
        StringBuilder sb = new StringBuilder();
        foreach (string p in paths)
        {
            if (string.IsNullOrEmpty(p))
            {
                continue;
            }

            string part = UnifyPath(p);
            if (sb.Length > 0)
            {
                part = part.TrimStart(DirChar);
                if (sb[sb.Length - 1] != DirChar)
                {
                    sb.Append(DirChar);
                }
            }
            sb.Append(part);
        }
        return sb.ToString();
    }
}
