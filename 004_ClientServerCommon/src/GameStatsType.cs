/// <summary>
/// Stats ids kept by SysStats beside those of ClientServerCommon._StatsType, numbered after them.
/// </summary>
public class GameStatsType
{
    // Number of successful steals.
    public const int TypeWinSteal = 29;
}
