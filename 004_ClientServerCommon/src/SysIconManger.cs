using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Icon textures and the materials controls draw them with. Controls showing the same texture share
/// one material, which is freed when the last of them releases it.
/// </summary>
public class SysIconManger : SysModule
{
    private class IconMat
    {
        public string texName;
        public Material mat;
        public int refCount;
    }

    /// <summary>
    /// Textures added at run time (downloaded head icons), by name.
    /// </summary>
    private Dictionary<string, Texture> iconTexs = new Dictionary<string, Texture>();
    private Dictionary<string, IconMat> iconMats = new Dictionary<string, IconMat>();

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
        iconMats.Clear();
        iconTexs.Clear();
    }

    public override void Run(object userData)
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnGUIUpdate()
    {
    }

    /// <summary>
    /// Shows part of an icon texture under GameDefines.uiIconPath; uv is in pixels.
    /// </summary>
    public void SetupControlIcon(AutoSpriteControlBase ctrl, string textureName, Rect uv)
    {
        if (SetupMaterial(ctrl, textureName))
        {
            ctrl.SetUVsFromPixelCoords(uv);
        }
    }

    /// <summary>
    /// Shows the whole of a texture added with AddIconTexture.
    /// </summary>
    public void SetupControlIcon(AutoSpriteControlBase ctrl, string iconName)
    {
        if (SetupMaterial(ctrl, iconName))
        {
            ctrl.SetUVs(new Rect(0, 0, 1, 1));
        }
    }

    public void ReleaseIcon(Material mat)
    {
        foreach (IconMat im in iconMats.Values)
        {
            if (im.mat == mat)
            {
                if (--im.refCount <= 0)
                {
                    iconMats.Remove(im.texName);
                    Object.Destroy(im.mat);
                }
                return;
            }
        }
    }

    public bool IsIconTextureLoaded(string iconName)
    {
        return iconTexs.ContainsKey(iconName);
    }

    /// <summary>
    /// Keeps the downloaded texture under iconName; nothing is kept when the bytes are no image.
    /// </summary>
    public void AddIconTexture(string iconName, WWW www)
    {
        Texture2D tex = www.texture;
        if (tex != null)
        {
            iconTexs[iconName] = tex;
        }
    }

    private bool SetupMaterial(AutoSpriteControlBase ctrl, string texName)
    {
        IconMat im;
        if (!iconMats.TryGetValue(texName, out im))
        {
            Texture tex;
            if (!iconTexs.TryGetValue(texName, out tex))
            {
                tex = ResWrapper.LoadTexture(GameDefines.uiIconPath + texName);
            }
            if (tex == null)
            {
                Debug.LogWarning("Icon texture not found : " + texName);
                return false;
            }
            im = new IconMat();
            im.texName = texName;
            im.mat = new Material(ctrl.renderer.sharedMaterial);
            im.mat.mainTexture = tex;
            iconMats.Add(texName, im);
        }

        Material oldMat = ctrl.renderer.sharedMaterial;
        if (oldMat != im.mat)
        {
            ReleaseIcon(oldMat);
            ++im.refCount;
            ctrl.renderer.sharedMaterial = im.mat;
        }
        return true;
    }
}
