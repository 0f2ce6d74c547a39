public interface ISpriteAggregator {
    /// <summary>
    /// The three delegates let the aggregator resolve paths, GUIDs and assets without depending on
    /// editor-only APIs.
    /// </summary>
    void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid);

    UnityEngine.Texture2D[] SourceTextures { get; }
    CSpriteFrame[] SpriteFrames { get; }

    /// <summary>
    /// On failure the reason is reported through errString.
    /// </summary>
    UnityEngine.Material GetPackedMaterial(out string errString);

    CSpriteFrame DefaultFrame { get; }
    
    // used for calculating the default preview UV
    void SetUVs(UnityEngine.Rect uvs);

    // used to get the default scale and preview unit material
    UnityEngine.GameObject gameObject { get; }

    // used to determine whether or not textures will be packed in a "non-destructive" way
    // in this case, "non-destructive" means that textures won't be cropped to save space
    bool DoNotTrimImages { get; }
}
