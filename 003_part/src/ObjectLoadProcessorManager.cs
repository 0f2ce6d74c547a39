/*
 * Extends the processor manager for loading. A data pass over a saved ObjectProcessingData tree
 * creates one texture creator for each referenced texture name. An object pass over renderers and
 * materials then assigns those textures back to material properties. Both passes share one
 * ObjectLoadingContex, which carries the creators from the first pass to the second, so the data
 * pass has to run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectLoadingContex : ObjectProcessingContex
{
    /// <summary>
    /// Keyed by the texture name taken from a data node's mValue, and holds at most one creator per
    /// name.
    /// </summary>
    public Dictionary< string, AssetCreatorBase > mDependenceAssetCreators = new Dictionary< string, AssetCreatorBase >();
    public HashSet< string > mPrcessedSharedObjects = new HashSet< string >();
}

public class ObjectLoadProcessorManager : ObjectProcessorManagerBase
{
    public ObjectLoadProcessorManager()
    {
    }

    /// <summary>
    /// The base call must come first. It registers its own Renderer and Material delegates, and
    /// SetProcessDelegate replaces existing entries, so these overrides win only because they are
    /// set afterwards.
    /// </summary>
    protected override void InitializeDelegates()
    {
        base.InitializeDelegates();
        SetProcessDelegate( typeof( Renderer ), ProcessRenderer );
        SetProcessDelegate( typeof( Material ), ProcessMaterial );
        SetProcessContexDelegate( typeof( Material ), ProcessContex_Material );
        SetProcessContexDelegate( typeof( Texture ), ProcessContex_Texture );
    }

    /// <summary>
    /// Each child of a material node is expected to be a Texture node. It is dispatched by its type
    /// string, which for a Texture processor lands in ProcessContex_Texture.
    /// </summary>
    public static void ProcessContex_Material( ObjectProcessorSet processorSet, ObjectProcessor processor, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        if ( data.mSubData != null )
        {
            foreach ( ObjectProcessingData subCtx in data.mSubData )
            {
                Debug.Assert( subCtx.mType == typeof( Texture ).ToString(), "subCtx.mType == typeof(Texture)" );
                ObjectProcessor texProcessor = processorSet.GetProcessor( subCtx.mType );
                if ( texProcessor != null )
                {
                    texProcessor.ProcessData( processorSet, subCtx, ctx );
                }
            }
        }
    }

    public static void ProcessContex_Texture( ObjectProcessorSet processorSet, ObjectProcessor processor, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        if ( data.mSubData != null )
        {
            ObjectLoadingContex loadCtx = ctx as ObjectLoadingContex;
            Debug.Assert( loadCtx != null, "loadCtx != null" );
            foreach ( ObjectProcessingData subCtx in data.mSubData )
            {
                // AutoLoad is the bits 8 and 16 together, and this test passes if either bit is
                // set, so SaveRelationship alone also qualifies. For example,
                // BreakOff_RestoreLater|SaveRelationship is 12, and 12 & 24 = 8.
                if ( ( processor.ProcType & ObjectProcessor.ProcessType.AutoLoad ) != 0 )
                {
                    if ( !loadCtx.mDependenceAssetCreators.ContainsKey( subCtx.mValue ) )
                    {
                        loadCtx.mDependenceAssetCreators.Add( subCtx.mValue,
                                                              new SingleObjectCreator< SingleObjectAsset< Texture >, Texture >( subCtx.mValue ) );
                    }
                }
            }
        }
    }

    private static void ProcessRenderer( ObjectProcessorSet processorSet, ObjectProcessor processor, Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        Renderer renderer = obj as Renderer;
        ObjectProcessor matProcessor = processorSet.GetProcessor( typeof( Material ) );
        if ( matProcessor != null )
        {
            // Unity's Renderer.materials hands back per-renderer material instances, whose names
            // end in " (Instance)". ProcessMaterial strips that suffix before its lookup.
            foreach ( Material mat in renderer.materials )
            {
                if ( mat != null )
                {
                    matProcessor.Process( processorSet, mat, data, ctx );
                }
            }
        }
    }

    public static void ProcessMaterial( ObjectProcessorSet processorSet, ObjectProcessor objProcessor, Object obj, ObjectProcessingData data, ObjectProcessingContex ctx )
    {
        Material material = obj as Material;
        Debug.Assert( material != null, "material != null" );
        ObjectLoadingContex loadCtx = ctx as ObjectLoadingContex;
        Debug.Assert( loadCtx != null, "loadCtx != null" );
        ObjectProcessor shaderProcessor = processorSet.GetProcessor( typeof( Shader ) );
        if ( shaderProcessor != null )
        {
            shaderProcessor.Process( processorSet, material.shader, data, ctx );
        }

        ObjectProcessor textureProcessor = processorSet.GetProcessor( typeof( Texture ) );
        if ( textureProcessor != null && ( textureProcessor.ProcType & ObjectProcessor.ProcessType.AutoLoad ) != 0 )
        {
            string materialName = material.name;
            int index = materialName.IndexOf( " (Instance)" );
            if ( index  != -1 )
            {
                materialName = materialName.Remove( index );
            }

            // Shared nodes live on the root and are keyed by the processor's type string and the
            // plain material name, e.g. "Rock (Instance)" becomes "Rock" under
            // "UnityEngine.Material".
            ObjectProcessingData refData = data.Root.GetSharedSubData( objProcessor.Type.ToString(), materialName );
            if ( refData != null )
            {
                foreach ( ObjectProcessingData subData in refData.mSubData )
                {
                    Debug.Assert( material.HasProperty( subData.mValue ), "Missing property in material" );
                    // Each child's mValue is a shader property name, and each of its children
                    // names a texture whose creator the data pass must already have added. When a
                    // property lists several textures, each SetTexture overwrites the previous
                    // one, so the last one stays.
                    foreach ( ObjectProcessingData subSubData in subData.mSubData )
                    {
                        Debug.Assert( loadCtx.mDependenceAssetCreators.ContainsKey( subSubData.mValue ), "Error" );
                        SingleObjectCreator< SingleObjectAsset< Texture >, Texture > creator = loadCtx.mDependenceAssetCreators[ subSubData.mValue ] as SingleObjectCreator< SingleObjectAsset< Texture >, Texture >;
                        material.SetTexture( subData.mValue, creator.Asset.Object );
                    }
                }
            }
        }
    }
}
