/*
 * Holds the processors for one file type and dispatches to them. Objects are matched by runtime
 * type, including subclasses, and data nodes by the type name string they store.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ObjectProcessorSet
{
    public ObjectProcessorSet()
    {
    }

    /// <summary>
    /// Duplicates are judged with the subclass-aware lookup, so once a Texture processor is
    /// present, a Texture2D processor is rejected with an error.
    /// </summary>
    public void AddProcessor( ObjectProcessor processor )
    {
        if ( GetProcessor( processor.Type ) == null )
        {
            mProcessors.Add( processor );
        }
        else
        {
            Debug.LogError( "Duplicate processor" );
        }
    }

    public ObjectProcessor GetProcessor( Type type )
    {
        foreach ( ObjectProcessor processor in mProcessors )
        {
            // The first match in insertion order wins. For example, a Texture2D is handled by a
            // Texture processor because Texture2D is a subclass of Texture.
            if ( type == processor.Type || type.IsSubclassOf( processor.Type ) )
            {
                return processor;
            }
        }
        return null;
    }

    public ObjectProcessor GetProcessor( string type )
    {
        foreach ( ObjectProcessor processor in mProcessors )
        {
            // Compares the string exactly against Type.ToString(), the full name such as
            // "UnityEngine.Texture". There is no subclass matching, so nodes must carry the
            // configured type's own name.
            if ( type == processor.Type.ToString() )
            {
                return processor;
            }
        }
        return null;
    }

    public void Process( UnityEngine.Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        ObjectProcessor processor = GetProcessor( obj.GetType() );
        if ( processor != null )
        {
            processor.Process( this, obj, data, ctx );
        }
    }

    /// <summary>
    /// Dispatches this node, then each shared child, then each regular child, only one level deep.
    /// Grandchildren are reached only when a handler dispatches them itself.
    /// </summary>
    public void ProcessData( ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        ObjectProcessor processor = GetProcessor( data.mType );
        if ( processor != null )
        {
            processor.ProcessData( this, data, ctx );
        }

        foreach ( ObjectProcessingData subData in data.mSharedSubData )
        {
            ObjectProcessor subProcessor = GetProcessor( subData.mType );
            if ( subProcessor != null )
            {
                subProcessor.ProcessData( this, subData, ctx );
            }
        }

        foreach ( ObjectProcessingData subData in data.mSubData )
        {
            ObjectProcessor subProcessor = GetProcessor( subData.mType );
            if ( subProcessor != null )
            {
                subProcessor.ProcessData( this, subData, ctx );
            }
        }
    }

    public void Print()
    {
        foreach ( ObjectProcessor processor in mProcessors )
        {
            Debug.Log( processor.Type + " " + processor.ProcType );
        }
    }

    private List< ObjectProcessor > mProcessors = new List< ObjectProcessor >();
}
