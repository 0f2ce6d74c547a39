/*
 * Provides a mutable two-field pair and a manual reference counter whose release and finalizer
 * assert that the count never drops below zero and is zero when the object is collected.
 */
using UnityEngine;

public class Pair< T1, T2 >
{
    public Pair( T1 first, T2 second )
    {
        this.first = first;
        this.second = second;
    }

    public T1 first;
    public T2 second;
}

public class RefCountClass
{
    ~RefCountClass()
    {
        Debug.Assert( mRefCount == 0, "Deleting referenced object" );
    }

    public int RefCount
    {
        get
        {
            return mRefCount;
        } 
    }

    public void AddRef()
    {
        mRefCount ++;
    }

    public void ReleaseRef()
    {
        Debug.Assert( mRefCount > 0, "mRefCount > 0" );
        mRefCount --;
    }

    private int mRefCount;
}
