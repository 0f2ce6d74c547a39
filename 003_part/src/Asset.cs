/// <summary>
/// Gives loaded assets a common abstract base; SingleObjectAsset holds one Unity object of type T,
/// set at construction or later through Object.
/// </summary>
public abstract class Asset
{
    protected Asset()
    {
    }
}

public class SingleObjectAsset< T > : Asset where T : UnityEngine.Object
{
    private T mObject;

    public SingleObjectAsset()
    {
    }

    public SingleObjectAsset( T obj )
    {
        mObject = obj;
    }

    public T Object
    {
        get
        {
            return mObject;
        }
        set
        {
            mObject = value;
        }
    }
}
