/*
 * Holds references to a text control and a base box for a gold border template.
 */
using UnityEngine;
using WeldaNix;

public class UIElemGoldBorderTemplate : MonoBehaviour
{
    public SpriteText contents;
    public UIBox baseBox;
}
