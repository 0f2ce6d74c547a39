/// <summary>
/// Hands out values from a caller-supplied seed array in a cycle. Initialize takes effect only on
/// its first call. Each Next reports the slot it used, advances with wraparound, and scales the
/// seed by n divided by maxSeed, truncating toward zero. For example, seed 50, maxSeed 100 and n 6
/// give 3.
/// </summary>
public class SyncRandomer
{
    private int id;
    private bool initialized;
    private int seedIdx;
    private int maxSeed;
    private int[] seeds;

    public SyncRandomer()
    {
    }

    public void Initialize(int id, int[] seeds, int maxSeed)
    {
        if (Initialized)
        {
            return;
        }
        initialized = true;

        this.id = id;
        this.seedIdx = 0;
        this.maxSeed = maxSeed;
        this.seeds = seeds;
    }

    public int Next(int n, out int usingSeedIdx)
    {
        usingSeedIdx = seedIdx;
        int curSeed = seeds[seedIdx];
        ++seedIdx;
        if (seedIdx >= seeds.Length)
        {
            seedIdx = 0;
        }

        return (int)((float)curSeed / (float)maxSeed * n);
    }

    public int ID
    {
        get { return id; }
    }

    public bool Initialized
    {
        get { return initialized; }
    }
}
