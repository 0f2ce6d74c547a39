/*
 * Serializable tree node that records a type name and a value. Each node has two child lists,
 * shared and regular, plus links to its parent and to the root of its tree. Children take their
 * creator's root when made, so a node grafted into another tree needs SetRoot to relink its
 * subtree. Get methods search one level for the first node matching both type and value, and the
 * CreateUnique variants add a node only when that search finds none.
 */
using UnityEngine;
using System.Collections.Generic;

[ System.Serializable ]
public sealed class ObjectProcessingData
{
    /// <summary>
    /// The parameterless and two-string constructors make the node its own root, with no parent.
    /// </summary>
    public ObjectProcessingData()
    {
        mRoot = this;
    }

    public ObjectProcessingData( string type, string value )
    {
        mType = type;
        mValue = value;
        mRoot = this;
    }

    public ObjectProcessingData( string type, string value, ObjectProcessingData root, ObjectProcessingData parent )
    {
        mType = type;
        mValue = value;
        mRoot = root;
        mParent = parent;
    }

    public ObjectProcessingData Root
    {
        get
        {
            return mRoot;
        }
    }

    public ObjectProcessingData Parent
    {
        get
        {
            return mParent;
        }
    }

    /// <summary>
    /// With recursive set, walks the shared children and then the regular children, giving the
    /// whole subtree the same root. Without it, only this node changes.
    /// </summary>
    public void SetRoot( ObjectProcessingData root, bool recursive )
    {
        mRoot = root;
        if ( recursive )
        {
            foreach ( ObjectProcessingData subData in mSharedSubData )
            {
                subData.SetRoot( root, recursive );
            }

            foreach ( ObjectProcessingData subData in mSubData )
            {
                subData.SetRoot( root, recursive );
            }
        }
    }

    public ObjectProcessingData GetSharedSubData( string type, string value )
    {
        if ( mSharedSubData != null )
        {
            foreach ( ObjectProcessingData data in mSharedSubData )
            {
                if ( data.mType == type && data.mValue == value )
                {
                    return data;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Adds without checking for an existing match, so duplicates are possible. GetSharedSubData
    /// then returns the earliest of them.
    /// </summary>
    public ObjectProcessingData CreateSharedSubData( string type, string value )
    {
        ObjectProcessingData data = new ObjectProcessingData( type, value, mRoot, this );
        mSharedSubData.Add( data );
        return data;
    }

    /// <summary>
    /// Get-or-create: calling twice with the same type and value returns the same node.
    /// </summary>
    public ObjectProcessingData CreateUniqueSharedSubData( string type, string value )
    {
        ObjectProcessingData data = GetSharedSubData( type, value );
        if ( data == null )
        {
            data = CreateSharedSubData( type, value );
        }

        return data;
    }

    public void ClearSharedSubData()
    {
        mSharedSubData.Clear();
    }

    public ObjectProcessingData GetSubData( string type, string value )
    {
        if ( mSubData != null )
        {
            foreach ( ObjectProcessingData data in mSubData )
            {
                if ( data.mType == type && data.mValue == value )
                {
                    return data;
                }
            }
        }
        return null;
    }

    public ObjectProcessingData CreateSubData( string type, string value )
    {
        ObjectProcessingData data = new ObjectProcessingData( type, value, mRoot, this );
        mSubData.Add( data );
        return data;
    }

    public ObjectProcessingData CreateUniqueSubData( string type, string value )
    {
        ObjectProcessingData data = GetSubData( type, value );
        if ( data == null )
        {
            data = CreateSubData( type, value );
        }

        return data;
    }

    public void ClearSubData()
    {
        mSubData.Clear();
    }

    /// <summary>
    /// Depth-first dump that logs this node as type, a space and value, then its shared children,
    /// then its regular children.
    /// </summary>
    public void Print()
    {
        Debug.Log( mType + ' ' + mValue );

        if ( mSharedSubData.Count != 0 )
        {
            foreach ( ObjectProcessingData data in mSharedSubData )
            {
                data.Print();
            }
        }

        if ( mSubData.Count != 0 )
        {
            foreach ( ObjectProcessingData data in mSubData )
            {
                data.Print();
            }
        }
    }

    /// <summary>
    /// These fields are private and not marked SerializeField, so Unity's serializer does not store
    /// these links.
    /// </summary>
    private ObjectProcessingData mRoot;
    private ObjectProcessingData mParent;

    // The reason for replace Type to string in mType is:
    // Type member in anonymous type has problem with unity's meatdata serialization sensorship
    // found in this url:
    // http://feedback.unity3d.com/comments/typemember-in-anonymous-type-has-problem-with-unitys-meatdata-serialization-sensorship
    public string mType;
    public string mValue;
    public List< ObjectProcessingData > mSharedSubData = new List< ObjectProcessingData >();
    public List< ObjectProcessingData > mSubData = new List< ObjectProcessingData >();
}
