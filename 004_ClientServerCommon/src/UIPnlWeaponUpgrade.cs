/*
 * Declares a UI module whose only content is a sound object reference.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIPnlWeaponUpgrade : UIModule {

    public GameObject soundObj;
}
