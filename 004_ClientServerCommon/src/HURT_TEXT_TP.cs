/* *
 * HURT_TEXT_TP.cs
 * 伤害文字类型
 */

public class HURT_TEXT_TP
{
    /// <summary>
    /// These are plain int codes, so they are stored and compared as int values.
    /// </summary>
    public const int INV = 0;
    public const int MISS = 1;
    public const int CRITICAL = 2;
    public const int HURT = 3;
    public const int BLOCK = 4;
    public const int HEAL = 5;
}
