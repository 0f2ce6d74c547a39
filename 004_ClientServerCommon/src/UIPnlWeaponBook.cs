/*
 * Lists every configured equipment of type 1 as a weapon book icon, four to a pooled container
 * row, and marks each one locked or unlocked from PlayerCache. Selecting an unlocked icon shows
 * its name, acquisition date, description and a spinning 3D model seen through a dedicated camera.
 * Show rebuilds the list and selects the first unlocked weapon, while Hide and Dispose tear the
 * list down. The model is loaded asynchronously through SysResDL. CrtWpnPrc replaces the previous
 * preview, and UpdateUI rotates it each frame.
 */
using System;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIPnlWeaponBook : UIModule
{
    public GameObjectPool listItemPool;
    public UIScrollList scrollList;
    public UIBox nameCtrl;
    public UIBox dateCtrl;
    public UIBox descrCtrl;

    private GameObject wpn3DPreviewObj;
    public UIBtnCamera btnWpnViewer;
    private List<UIElemWeaponBookItem> weaponBookItemList = new List<UIElemWeaponBookItem>();

    /// <summary>
    /// Rotation speed in degrees per second, so a full turn takes 12 seconds at 30.
    /// </summary>
    private float wpnRotSpd = 30.0f;

    #region >>>>>>>>>>> Interfaces
    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // The viewer camera renders only the weapon viewer layer. CrtWpnPrc moves each loaded
        // model onto that layer.
        btnWpnViewer.BtnCamera.cullingMask = 1 << GameDefines.uiWpnViewerLayer;

        return true;
    }

    public override void Dispose()
    {
        ClearBookItems();

        base.Dispose();
    }

    public override void UpdateUI()
    {
        base.UpdateUI();

        if (wpn3DPreviewObj != null)
        {
            // Applies a small yaw about the up axis each frame, scaled by deltaTime so the spin
            // speed does not depend on frame rate.
            wpn3DPreviewObj.transform.localRotation *= Quaternion.AngleAxis(wpnRotSpd * Time.deltaTime, Vector3.up);
        }
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;

        ClearBookItems();

        CreateBookItems();

        foreach (UIElemWeaponBookItem item in weaponBookItemList)
        {
            if (item.Unlocked)
            {
                SelectItem(item.WeaponID);
                break;
            }
        }
        return true;
    }

    public override void Hide()
    {
        ClearBookItems();

        base.Hide();
    }

    private void ClearBookItems()
    {
        // The preview is destroyed and the selections cleared before the items are released back
        // to the pool.
        UnSelectAllItem();

        listItemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        scrollList.ScrollListTo(0.0f);

        weaponBookItemList.Clear();
    }

    private void CreateBookItems()
    {
        GameObject container = null;
        string[] containerItemName = new string[]{
            "WeaponBookIcon0",
            "WeaponBookIcon1",
            "WeaponBookIcon2",
            "WeaponBookIcon3"
        };
        for (int i = 0; i < ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentCount(); ++i)
        {
            ClientServerCommon.EquipmentConfig.Equipment equ = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByIndex(i);
            if (equ.EquipmentType != 1)
            {
                continue;
            }
                // Each time the item count reaches a multiple of four, the filled container is
                // added to the list and a new one is allocated. Items 0–3 go into the first
                // container, item 4 starts the second, and so on. The last container is added
                // after the loop.
                if (weaponBookItemList.Count % containerItemName.Length == 0)
                {
                    if (container != null)
                    {
                        scrollList.AddItem(container);
                    }
                    container = listItemPool.AllocateItem();
                }

                UIElemWeaponBookContainers containers = container.gameObject.GetComponent<UIElemWeaponBookContainers>();
                // The slot within the container is the running item count modulo the number of
                // slots.
                UIElemWeaponBookItem item = containers.weaponBookItems[weaponBookItemList.Count % containers.weaponBookItems.Count];

                item.SetData(this, "OnClick");

                item.SetUnlocked(PlayerCache.Inst.GetWeaponInWeaponBook(equ.ID) != null);
                item.SetWeaponIcon(equ.ID);

                weaponBookItemList.Add(item);
        }

        // Unused slots in a partly filled last container get weapon ID 0, which OnClick ignores.
        // For example, with 6 weapons, slots 2 and 3 of the second container are set to 0.
        if (container != null && weaponBookItemList.Count % containerItemName.Length != 0)
        {
            for (int i = weaponBookItemList.Count % containerItemName.Length; i < containerItemName.Length; i++)
            {
                GameObject containerItem = ObjectUtility.GetChild(container, containerItemName[i]);

                UIElemWeaponBookContainers containers = container.gameObject.GetComponent<UIElemWeaponBookContainers>();
                UIElemWeaponBookItem item = containers.weaponBookItems[i % containers.weaponBookItems.Count];

                item.SetData(this, "OnClick");
                item.SetWeaponIcon(0);
            }
        }

        if (container != null) scrollList.AddItem(container);
    }

    private void SelectItem(int weaponID)
    {
        foreach (UIElemWeaponBookItem item in weaponBookItemList)
        {
            item.SetSelected(item.WeaponID == weaponID);
        }

        ClientServerCommon.ItemDescConfig.Item itm = ClientServerCommon.ConfigDatabase.itemDescConfig.GetItemByID(weaponID);
        WeaponCategory wpnCat = PlayerCache.Inst.GetWeaponInWeaponBook(weaponID);

        nameCtrl.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, itm.Name);
        // AcquiredTime is converted to UTC, shifted to local time and formatted as a short date
        // ("d").
        dateCtrl.Text = GameDefines.ToUTCDateTime(wpnCat.AcquiredTime).ToLocalTime().ToString("d");
        descrCtrl.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, itm.Desc);

        ClientServerCommon.EquipmentConfig.Equipment toCreateWpn = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(weaponID);

        // The model is created asynchronously. CrtWpnPrc receives it, so the text fields update at
        // once and the preview appears later.
        GameMain.Inst.GetSysModule<SysResDL>().CrtWpnMdl(toCreateWpn.AvatarAssetID, PnlObj, CrtWpnPrc, null);
    }

    private void UnSelectAllItem()
    {
        nameCtrl.Text = string.Empty;
        dateCtrl.Text = string.Empty;
        descrCtrl.Text = string.Empty;

        GameObject.Destroy(wpn3DPreviewObj);

        foreach (UIElemWeaponBookItem item in weaponBookItemList)
        {
            item.SetSelected(false);
        }
    }
    #endregion

    #region >>>>>>>>>>> Resource Pre-Loading Callback
    private void CrtWpnPrc(UnityEngine.GameObject wpnObj, object ud)
    {
        // A failed load keeps the current preview.
        if (wpnObj == null)
            return;

        UnityEngine.Object.Destroy(wpn3DPreviewObj);
        wpn3DPreviewObj = wpnObj;

        ObjectUtility.SetObjectLayer(wpn3DPreviewObj, btnWpnViewer.gameObject.layer);

        ObjectUtility.AttachToParentAndResetLocalTrans(btnWpnViewer.gameObject, wpn3DPreviewObj);

        ObjectUtility.SetObjectLayer(wpn3DPreviewObj, GameDefines.uiWpnViewerLayer);

        // Scales the model so its largest bounding extent equals the viewer width. For example,
        // bounds of 2 × 0.5 × 0.5 with a width of 100 give a scale of 50. A zero size leaves the
        // scale unchanged.
        Vector3 objSz = ObjectUtility.GetMaxBounds(wpn3DPreviewObj).size;
        float sclF = objSz.x;
        if (sclF < objSz.y) sclF = objSz.y;
        if (sclF < objSz.z) sclF = objSz.z;
        if (sclF > 0.0f)
        {
            sclF = btnWpnViewer.width / sclF;
            wpn3DPreviewObj.transform.localScale = new Vector3(sclF, sclF, sclF);
        }

        // Places the model at a z distance equal to the viewer width.
        wpn3DPreviewObj.transform.localPosition = new Vector3(0.0f, 0.0f, btnWpnViewer.width);
    }
    #endregion

    #region >>>>>>>>>>> UI Event Callback

    private void OnClick(UIButton button)
    {
        UIElemWeaponBookItem item = button.Data as UIElemWeaponBookItem;
        // Placeholder slots (ID 0) and locked weapons do nothing when clicked.
        if (item.WeaponID != 0 && item.Unlocked)
        {
            SelectItem(item.WeaponID);
        }
    }
    #endregion
}
