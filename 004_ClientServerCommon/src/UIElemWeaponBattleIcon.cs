/*
 * A weapon icon with a frame that is hidden after Initialize and after every data change,
 * including SetData with a Weapon, which reaches this override. ShowWeaponFrame shows the frame
 * only when the bound weapon's Guid matches.
 */
using UnityEngine;
using WeldaNix;

[AddComponentMenu("Game/UI Element/Weapon Battle Icon")]
public class UIElemWeaponBattleIcon : UIElemWeaponIcon 
{
    public UIButton weaponIconFrame;

    public override void Initialize(MonoBehaviour scripWithMethod, string method)
    {
        base.Initialize(scripWithMethod, method);

        weaponIconFrame.Hide(true);
    }

    public override void SetData(int wpnID, int qualityLevel, UIElemQualityTemplate qualityTemp)
    {
        base.SetData(wpnID, qualityLevel, qualityTemp);

        weaponIconFrame.Hide(true);
    }

    public void ShowWeaponFrame(System.Guid weaponGUID)
    {
        weaponIconFrame.Hide(Equipment == null || Equipment.Guid != weaponGUID);
    }
}
