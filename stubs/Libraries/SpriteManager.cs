// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

public class SpriteManager : MonoBehaviour
{
}
