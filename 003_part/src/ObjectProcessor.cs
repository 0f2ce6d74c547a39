/*
 * Binds one Unity type to a set of ProcessType flags and two optional handlers: one run on a live
 * object, one run on a saved data node. Both calls do nothing when their handler is null.
 */
using UnityEngine;
public class ObjectProcessor
{
    public delegate void ProcessObjectDelegate( ObjectProcessorSet processorSet, ObjectProcessor processor, Object obj, ObjectProcessingData data, ObjectProcessingContex ctx );
    public delegate void ProcessDataDelegate( ObjectProcessorSet processorSet, ObjectProcessor processor, ObjectProcessingData data, ObjectProcessingContex ctx );

    /// <summary>
    /// Flags combine with bitwise or. AutoLoad is 24, the SaveRelationship bit plus bit 16, so a
    /// test against AutoLoad with &amp; also matches SaveRelationship alone.
    /// </summary>
    public enum ProcessType
    {
        Default = 0,
        Destroy = 1 << 1,
        BreakOff_RestoreLater = 1 << 2,
        SaveRelationship = 1 << 3,
        AutoLoad = 1 << 4 | 1 << 3,
        Collect = 1 << 5,
    }

    public ObjectProcessor( System.Type type, ProcessType processorType, ProcessObjectDelegate processObjectDelegate, ProcessDataDelegate processDataDelegate )
    {
        mType = type;
        mProcessorType = processorType;
        mProcessDelegate = processObjectDelegate;
        mProcessContexDelegate = processDataDelegate;
    }

    public System.Type Type
    {
        get
        {
            return mType;
        }
    }

    public ProcessType ProcType
    {
        get
        {
            return mProcessorType;
        }
    }

    public void Process( ObjectProcessorSet processorSet, Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        if ( mProcessDelegate != null )
        {
            mProcessDelegate( processorSet, this, obj, data, ctx );
        }
    }

    public void ProcessData( ObjectProcessorSet processorSet, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        if ( mProcessContexDelegate != null )
        {
            mProcessContexDelegate( processorSet, this, data, ctx );
        }
    }

    /// <summary>
    /// The base ProcessMaterial checks these names in order and passes on each non-null texture
    /// found under them.
    /// </summary>
    public static readonly string[] MaterialTexturePropertyNames = new string[]
        {
            // built-in shader properties
            "_MainTex",
            "_BumpMap",
            "_Cube",
        };

    private System.Type mType;
    private ProcessType mProcessorType;
    private ProcessObjectDelegate mProcessDelegate;
    private ProcessDataDelegate mProcessContexDelegate;
}
