/// <summary>
/// Kind of friend list asked for; the reply echoes it.
/// </summary>
public class QUERY_FRIEND_LIST_TYPE
{
    // The friends this player added.
    public const int FRIEND_INITIATIVE = 1;
}
