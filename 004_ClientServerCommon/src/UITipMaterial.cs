/*
 * Shows a material item's name and description from its item config, with a screen button that
 * closes the tip. ShowMaterialTip looks up the config before touching the UI and returns with an
 * error log if the ID is unknown. It then replaces any open instance and fills both texts.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UITipMaterial : UIModule {

    public class ShowData
    {
        public AvatarState avatarState = null;
        public string relativeUITagName = string.Empty;

        public ShowData()
        {
        }

        public void SetData(AvatarState avatarState, string relativeUITagName)
        {
            this.relativeUITagName = relativeUITagName;
            this.avatarState = avatarState;
        }

        public void SetData(AvatarState avatarState)
        {
            this.avatarState = avatarState;
        }
    }

    public int itemID = 0;

    /// <summary>
    /// 道具名字
    /// </summary>
    public SpriteText name;

    /// <summary>
    /// 道具的描述
    /// </summary>
    public SpriteText contents;

    /// <summary>
    /// 屏蔽按钮
    /// </summary>
    public UIButton screenButton;

    /// <summary>
    /// 传送按钮
    /// </summary>
    public UIButton goBtn;

    public void ShowMaterialTip(int itemID)
    {
        ItemDescConfig.Item itemDescCfg = ConfigDatabase.itemDescConfig.GetItemByID(itemID);
        if (itemDescCfg == null)
        {
            Debug.LogError("itemDescCfg == null");
            return;
        }

        if (IsShown)
        {
            Hide();
        }

        //如果模块显示失败就不继续操作
        if (!Show())
        {
            return;
        }

        // Both the name and the description are keys into the item-description string block, not
        // shown verbatim.
        contents.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDescCfg.Desc);
        name.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDescCfg.Name);

        // goBtn carries the item ID in Data but is deactivated right away, so the tip opens
        // without a go action.
        goBtn.Data = itemID;
        goBtn.gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// 点击屏蔽按钮
    /// </summary>
    /// <param name="button"></param>
    public void OnClickScreenButton(UIButton button)
    {
        Hide();
    }

    public void OnClickGo(UIButton btn)
    {
        Debug.Log("OnClickGo");
    }

    /// <summary>
    /// Nothing beyond the base update runs; the texts are only set once, in ShowMaterialTip.
    /// </summary>
    public override void UpdateUI()
    {
        base.UpdateUI();

        if (!IsShown)
        {
            return;
        }
    }
}
