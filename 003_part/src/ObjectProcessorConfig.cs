/*
 * Describes and builds the processors. Each ObjectProcessorConfigSet lists, for one AssetFileType,
 * which Unity types are handled and with which ProcessType flags, and
 * ObjectProcessorCreationContex fills seven such sets. ObjectProcessorManagerBase.Initialize first
 * registers handler delegates per type, then turns every config set into an ObjectProcessorSet,
 * binding each processor to the delegates registered for its exact type. Object handlers walk from
 * a GameObject down through components, renderers and materials to textures, finding the next
 * processor in the same set at each step.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ObjectProcessorConfig
{
    public ObjectProcessorConfig()
    {
    }

    public ObjectProcessorConfig( Type type )
    {
        mType = type;
    }

    public ObjectProcessorConfig( Type type, ObjectProcessor.ProcessType processType )
    {
        mType = type;
        mProcessorType = processType;
    }

    public Type mType;
    public ObjectProcessor.ProcessType mProcessorType;
}

public class ObjectProcessorConfigSet
{
    public ObjectProcessorConfigSet()
    {
    }

    public ObjectProcessorConfigSet( AssetFileType fileType )
    {
        mFileType = fileType;
    }

    public void SetConfig< T >() where T : UnityEngine.Object
    {
        SetConfig( typeof( T ), ObjectProcessor.ProcessType.Default );
    }

    public void SetConfig< T >( ObjectProcessor.ProcessType processType ) where T : UnityEngine.Object
    {
        SetConfig( typeof( T ), processType );
    }

    public void SetConfig( Type type )
    {
        SetConfig( type, ObjectProcessor.ProcessType.Default );
    }

    /// <summary>
    /// Works as an upsert keyed by exact Type: a second call for the same type replaces its flags
    /// rather than adding an entry, so each type appears at most once per set.
    /// </summary>
    public void SetConfig( Type type, ObjectProcessor.ProcessType processType )
    {
        ObjectProcessorConfig config = GetConfig( type );
        if ( config == null )
        {
            mConfigs.Add( new ObjectProcessorConfig( type, processType ) );
        }
        else
        {
            config.mProcessorType = processType;
        }
    }

    /// <summary>
    /// Linear search on exact equality. Unlike ObjectProcessorSet.GetProcessor, it does not match
    /// subclasses.
    /// </summary>
    private ObjectProcessorConfig GetConfig( Type type )
    {
        foreach ( ObjectProcessorConfig config in mConfigs )
        {
            if ( config.mType == type )
            {
                return config;
            }
        }
        return null;
    }

    public void Print()
    {
        foreach ( ObjectProcessorConfig processor in mConfigs )
        {
            Debug.Log( processor.mType + " " + processor.mProcessorType );
        }
    }

    public AssetFileType mFileType;
    public List< ObjectProcessorConfig > mConfigs = new List< ObjectProcessorConfig >();
}

public class ObjectProcessorCreationContex
{
    public ObjectProcessorCreationContex()
    {
    }

    /// <summary>
    /// Texture flags differ by file type. The GameObject and GUI sets mark textures
    /// BreakOff_RestoreLater plus AutoLoad, the Material set uses SaveRelationship instead, and the
    /// Texture set leaves them Default. Every call appends, so calling Initialize twice yields
    /// duplicate file types, which make ObjectProcessorManagerBase.Initialize throw on its
    /// dictionary Add.
    /// </summary>
    public void Initialize()
    {
        ObjectProcessorConfigSet config = new ObjectProcessorConfigSet( AssetFileType.GameObject );
        config.SetConfig< GameObject >();
        config.SetConfig< Animation >( ObjectProcessor.ProcessType.Destroy );
        config.SetConfig< Renderer >();
        config.SetConfig< Material >();
        config.SetConfig< Texture >( ObjectProcessor.ProcessType.BreakOff_RestoreLater | ObjectProcessor.ProcessType.AutoLoad );
        mConfigSets.Add( config );

        ObjectProcessorConfigSet config2 = new ObjectProcessorConfigSet( AssetFileType.GUI );
        config2.SetConfig< GameObject >();
        config2.SetConfig< Animation >( ObjectProcessor.ProcessType.Destroy );
        config2.SetConfig< Renderer >();
        config2.SetConfig< Material >();
        config2.SetConfig< Texture >( ObjectProcessor.ProcessType.BreakOff_RestoreLater | ObjectProcessor.ProcessType.AutoLoad );
        mConfigSets.Add( config2 );

        ObjectProcessorConfigSet config3 = new ObjectProcessorConfigSet( AssetFileType.Material );
        config3.SetConfig< Material >();
        config3.SetConfig< Texture >( ObjectProcessor.ProcessType.BreakOff_RestoreLater | ObjectProcessor.ProcessType.SaveRelationship );
        mConfigSets.Add( config3 );

        ObjectProcessorConfigSet config4 = new ObjectProcessorConfigSet( AssetFileType.Texture );
        config4.SetConfig< Texture >();
        mConfigSets.Add( config4 );

        ObjectProcessorConfigSet config5 = new ObjectProcessorConfigSet( AssetFileType.AnimationClip );
        config5.SetConfig< AnimationClip >();
        mConfigSets.Add( config5 );

        ObjectProcessorConfigSet config6 = new ObjectProcessorConfigSet( AssetFileType.AudioClip );
        config6.SetConfig< AudioClip >();
        mConfigSets.Add( config6 );

        ObjectProcessorConfigSet config7 = new ObjectProcessorConfigSet( AssetFileType.TextAsset );
        config7.SetConfig< TextAsset >();
        mConfigSets.Add( config7 );
    }

    public List< ObjectProcessorConfigSet > mConfigSets = new List< ObjectProcessorConfigSet >();
}

/// <summary>
/// Empty base for per-run state that is passed to every handler. Subclasses such as
/// ObjectLoadingContex add fields, and handlers cast the context back to them.
/// </summary>
public class ObjectProcessingContex
{
    public ObjectProcessingContex()
    {
    }
}

public abstract class ObjectProcessorManagerBase
{
    protected ObjectProcessorManagerBase()
    {
    }

    /// <summary>
    /// Binds object handlers for four types and sets no data handlers. Types with no entry, such as
    /// Texture, get null delegates, so their processors do nothing when asked to process.
    /// </summary>
    protected virtual void InitializeDelegates()
    {
        SetProcessDelegate( typeof( GameObject ), ProcessGameObject );
        SetProcessDelegate( typeof( Animation ), ProcessAnimation );
        SetProcessDelegate( typeof( Renderer ), ProcessRenderer );
        SetProcessDelegate( typeof( Material ), ProcessMaterial );
    }

    /// <summary>
    /// InitializeDelegates must run before the sets are built, because CreateProcessor reads the
    /// delegates only once, at creation. Dictionary.Add throws if two config sets share a file
    /// type.
    /// </summary>
    public virtual void Initialize( ObjectProcessorCreationContex data )
    {
        InitializeDelegates();

        foreach ( ObjectProcessorConfigSet config in data.mConfigSets )
        {
            mProcessorSets.Add( config.mFileType, CreateProcessorSet( config ) );
        }
    }

    /// <summary>
    /// The last registration for a type wins, which lets a derived manager replace a base handler.
    /// </summary>
    protected void SetProcessDelegate( Type type, ObjectProcessor.ProcessObjectDelegate processDelegate )
    {
        if ( mDelegates.ContainsKey( type ) )
        {
            mDelegates[ type ] = processDelegate;
        }
        else
        {
            mDelegates.Add( type, processDelegate );
        }
    }

    protected void SetProcessContexDelegate( Type type, ObjectProcessor.ProcessDataDelegate processDataDelegate )
    {
        if ( mContexDelegates.ContainsKey( type ) )
        {
            mContexDelegates[ type ] = processDataDelegate;
        }
        else
        {
            mContexDelegates.Add( type, processDataDelegate );
        }
    }

    private ObjectProcessor.ProcessObjectDelegate GetProcessDelegate( Type type )
    {
        if ( mDelegates.ContainsKey( type ) )
        {
            return mDelegates[ type ];
        }
        return null;
    }

    private ObjectProcessor.ProcessDataDelegate GetProcessContexDelegate( Type type )
    {
        if ( mContexDelegates.ContainsKey( type ) )
        {
            return mContexDelegates[ type ];
        }
        return null;
    }

    /// <summary>
    /// Returns null for a file type with no config set, and before Initialize has run.
    /// </summary>
    public ObjectProcessorSet GetProcessorSet( AssetFileType fileType )
    {
        if ( mProcessorSets.ContainsKey( fileType ) )
        {
            return mProcessorSets[ fileType ];
        }
        return null;
    }

    private ObjectProcessorSet CreateProcessorSet( ObjectProcessorConfigSet configSet )
    {
        ObjectProcessorSet processorSet = new ObjectProcessorSet();
        foreach ( ObjectProcessorConfig config in configSet.mConfigs )
        {
            processorSet.AddProcessor( CreateProcessor( config ) );
        }
        return processorSet;
    }

    /// <summary>
    /// Delegates are looked up by exact type, so a config for a subclass such as Texture2D would
    /// not pick up a handler registered for Texture.
    /// </summary>
    private ObjectProcessor CreateProcessor( ObjectProcessorConfig config )
    {
        ObjectProcessor processor = new ObjectProcessor( config.mType, config.mProcessorType, GetProcessDelegate( config.mType ), GetProcessContexDelegate( config.mType ) );
        return processor;
    }

    /// <summary>
    /// Each component is matched by subclass, e.g. a MeshRenderer reaches the Renderer processor.
    /// Components with no processor, such as Transform in these sets, are skipped. Direct children
    /// are then walked recursively, so the whole hierarchy is visited.
    /// </summary>
    private static void ProcessGameObject( ObjectProcessorSet processorSet, ObjectProcessor processor, UnityEngine.Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        GameObject gameObj = obj as GameObject;
        foreach ( Component component in gameObj.GetComponents< Component >() )
        {
            ObjectProcessor subProcessor = processorSet.GetProcessor( component.GetType() );
            if ( subProcessor != null )
            {
                subProcessor.Process( processorSet, component, data, ctx );
            }
        }
        foreach ( Transform transform in gameObj.transform )
        {
            ProcessGameObject( processorSet, processor, transform.gameObject, data, ctx );
        }
    }

    /// <summary>
    /// Iterating an Animation yields its AnimationState entries, and each state's clip goes to the
    /// AnimationClip processor. Neither the GameObject set nor the GUI set defines that processor,
    /// so with them nothing runs.
    /// </summary>
    private static void ProcessAnimation( ObjectProcessorSet processorSet, ObjectProcessor processor, UnityEngine.Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        Animation anim = obj as Animation;
        ObjectProcessor clipProcessor = processorSet.GetProcessor( typeof( AnimationClip ) );
        if ( clipProcessor != null )
        {
            foreach ( AnimationState state in anim )
            {
                if ( clipProcessor != null )
                {
                    clipProcessor.Process( processorSet, state.clip, data, ctx );
                }
            }
        }
    }

    private static void ProcessAudioSource( ObjectProcessorSet processorSet, ObjectProcessor processor, UnityEngine.Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        AudioSource audioSource = obj as AudioSource;
        ObjectProcessor clipProcessor = processorSet.GetProcessor( typeof( AudioClip ) );
        if ( clipProcessor != null )
        {
            clipProcessor.Process( processorSet, audioSource.clip, data, ctx );
        }
    }

    /// <summary>
    /// Uses sharedMaterials, the material assets themselves, unlike the loading manager's override,
    /// which takes per-renderer instances. Null slots in the array are skipped.
    /// </summary>
    private static void ProcessRenderer( ObjectProcessorSet processorSet, ObjectProcessor processor, UnityEngine.Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        Renderer renderer = obj as Renderer;
        ObjectProcessor matProcessor = processorSet.GetProcessor( typeof( Material ) );
        if ( matProcessor != null )
        {
            foreach ( Material mat in renderer.sharedMaterials )
            {
                if ( mat != null )
                {
                    matProcessor.Process( processorSet, mat, data, ctx );
                }
            }
        }
    }

    /// <summary>
    /// None of the seven sets built by ObjectProcessorCreationContex has a Shader entry, so with
    /// them the shader step is skipped. For textures, each of the three listed property names the
    /// material has, e.g. "_MainTex", passes its non-null texture on.
    /// </summary>
    private static void ProcessMaterial( ObjectProcessorSet processorSet, ObjectProcessor processor, UnityEngine.Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        Material material = obj as Material;
        ObjectProcessor shaderProcessor = processorSet.GetProcessor( typeof( Shader ) );
        if ( shaderProcessor != null )
        {
            shaderProcessor.Process( processorSet, material.shader, data, ctx );
        }
        ObjectProcessor texProcessor = processorSet.GetProcessor( typeof( Texture ) );
        if ( texProcessor != null )
        {
            foreach ( string property in ObjectProcessor.MaterialTexturePropertyNames )
            {
                if ( material.HasProperty( property ) )
                {
                    Texture tex = material.GetTexture( property );
                    if ( tex != null )
                    {
                        texProcessor.Process( processorSet, tex, data, ctx );
                    }
                }
            }
        }
    }

    /// <summary>
    /// Object handlers keyed by exact type. InitializeDelegates fills this map, and CreateProcessor
    /// reads it once per processor.
    /// </summary>
    private Dictionary< Type, ObjectProcessor.ProcessObjectDelegate > mDelegates = new Dictionary< Type, ObjectProcessor.ProcessObjectDelegate >();
    private Dictionary< Type, ObjectProcessor.ProcessDataDelegate > mContexDelegates = new Dictionary< Type, ObjectProcessor.ProcessDataDelegate >();
    /// <summary>
    /// One processor set per file type, built by Initialize.
    /// </summary>
    private Dictionary< AssetFileType, ObjectProcessorSet > mProcessorSets = new Dictionary< AssetFileType, ObjectProcessorSet >();
}
