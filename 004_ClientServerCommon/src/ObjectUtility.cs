using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lookups and parenting over the GameObject/Transform hierarchy.
/// </summary>
public static class ObjectUtility
{
    /// <summary>
    /// First descendant of root named name, searched depth first down to maxDepth levels (1 means
    /// direct children only); root itself is not checked. Null when none matches, but a placeholder
    /// prefab's Transform.Find makes the child on demand.
    /// </summary>
    public static GameObject FindChildObject(GameObject root, string name, uint maxDepth = uint.MaxValue)
    {
        Transform t;
        return FindIn(root, name, maxDepth) ?? (maxDepth > 0 && (t = root.transform.Find(name)) != null ? t.gameObject : null);
    }

    private static GameObject FindIn(GameObject root, string name, uint maxDepth)
    {
        if (maxDepth == 0)
        {
            return null;
        }

        foreach (Transform child in root.transform)
        {
            if (child.name == name)
            {
                return child.gameObject;
            }

            GameObject found = FindIn(child.gameObject, name, maxDepth - 1);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// Every descendant of root named name, at any depth.
    /// </summary>
    public static List<GameObject> FindChildObjects(GameObject root, string name)
    {
        List<GameObject> objs = new List<GameObject>();
        foreach (Transform t in root.GetComponentsInChildren<Transform>())
        {
            if (t.gameObject != root && t.name == name)
            {
                objs.Add(t.gameObject);
            }
        }
        return objs;
    }

    /// <summary>
    /// The descendants exactly depth levels below root (1 gives the direct children).
    /// </summary>
    public static List<GameObject> GetChildObjectsByDepth(GameObject root, int depth)
    {
        List<GameObject> objs = new List<GameObject>();
        foreach (Transform child in root.transform)
        {
            if (depth <= 1)
            {
                objs.Add(child.gameObject);
            }
            else
            {
                objs.AddRange(GetChildObjectsByDepth(child.gameObject, depth - 1));
            }
        }
        return objs;
    }

    /// <summary>
    /// The direct child of parent with this name, or null.
    /// </summary>
    public static GameObject GetChild(GameObject parent, string name)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.name == name)
            {
                return child.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// The component T on the object at path below root ("a/b" walks two levels), or null; also
    /// called on the object itself, root.GetComponentInChild(path).
    /// </summary>
    public static T GetComponentInChild<T>(this GameObject root, string path) where T : Component
    {
        Transform t = root.transform.FindChild(path);
        return (t != null ? t.GetComponent<T>() : null);
    }

    public static void DestroyChildObjects(GameObject root)
    {
        foreach (GameObject child in GetChildObjectsByDepth(root, 1))
        {
            Object.Destroy(child);
        }
    }

    /// <summary>
    /// Puts dst at src's world position and rotation.
    /// </summary>
    public static void UnifyWorldTrans(GameObject src, GameObject dst)
    {
        dst.transform.position = src.transform.position;
        dst.transform.rotation = src.transform.rotation;
    }

    public static void AttachToParentAndKeepWorldTrans(GameObject parent, GameObject child)
    {
        child.transform.parent = parent.transform;
    }

    public static void AttachToParentAndResetLocalPosAndRotation(GameObject parent, GameObject child)
    {
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        child.transform.localRotation = Quaternion.identity;
    }

    public static void AttachToParentAndResetLocalTrans(GameObject parent, GameObject child)
    {
        AttachToParentAndResetLocalPosAndRotation(parent, child);
        child.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Sets the layer of obj and of everything below it.
    /// </summary>
    public static void SetObjectLayer(GameObject obj, int layer)
    {
        obj.layer = layer;
        foreach (Transform child in obj.transform)
        {
            SetObjectLayer(child.gameObject, layer);
        }
    }

    /// <summary>
    /// World bounds enclosing every renderer under obj; zero size at obj's position when it has
    /// none.
    /// </summary>
    public static Bounds GetMaxBounds(GameObject obj)
    {
        Bounds bounds = new Bounds(obj.transform.position, Vector3.zero);
        bool first = true;
        foreach (Renderer rnd in obj.GetComponentsInChildren<Renderer>())
        {
            if (first)
            {
                bounds = rnd.bounds;
                first = false;
            }
            else
            {
                bounds.Encapsulate(rnd.bounds);
            }
        }
        return bounds;
    }
}
