/*
 * Holds a list of weapon book items, assigned in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIElemWeaponBookContainers : MonoBehaviour 
{
    public List<UIElemWeaponBookItem> weaponBookItems;
}
