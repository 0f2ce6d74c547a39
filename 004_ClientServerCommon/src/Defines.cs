using UnityEngine;

public class Defines
{
    // Far below the scene, where a loaded role waits unseen until it is placed.
    public static readonly Vector3 InvisiblePos = new Vector3(0.0f, -10000.0f, 0.0f);
}
