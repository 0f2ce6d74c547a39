using System.Collections.Generic;

/// <summary>
/// Knows every live GameObjectPool, so a scene change can drop their parked items at once.
/// </summary>
public class GameObjectPoolManager
{
    private static GameObjectPoolManager singleton = new GameObjectPoolManager();

    public static GameObjectPoolManager Singleton
    {
        get { return singleton; }
    }

    private List<GameObjectPool> pools = new List<GameObjectPool>();

    public void AddPool(GameObjectPool pool)
    {
        if (!pools.Contains(pool))
        {
            pools.Add(pool);
        }
    }

    public void RemovePool(GameObjectPool pool)
    {
        pools.Remove(pool);
    }

    public void FreeMemory()
    {
        foreach (GameObjectPool pool in pools)
        {
            pool.FreeMemory();
        }
    }
}
