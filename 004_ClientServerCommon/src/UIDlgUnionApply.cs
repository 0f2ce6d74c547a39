/*
 * Lists guilds the player can apply to and sends join applications. Show and the refresh button
 * send a guild query with an empty name, and the search button sends one with the text field's
 * contents. ShowDlgUnionApply fills the scroll list from pooled rows whose apply button calls
 * OnClickApplyItem, and hiding the dialog empties the list.
 */
using System;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;

public class UIDlgUnionApply : UIModule
{
    public SpriteText txTitle = null;
    public UIButton btnClose = null;
	
    public UIScrollList scrollist = null;
    public GameObjectPool unionItemPool = null;

    public UIButton btnRefresh = null;
    public UIButton btnSearch = null;
    public UITextField txField = null;

    public SpriteText txNotice = null;


    public delegate void DlgCallBack(object data);

    // Use this for initialization
    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        RequestMgr.Inst.Request(new QueryGuildRequest(String.Empty));

        txField.Text = string.Empty;        
        txField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
        txField.textPlaceHolder = ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApply_Text_UnionName");

        return true;
    }

    /// <summary>
    /// A null or empty list shows the no-guild notice and empties the list. Otherwise old rows are
    /// cleared before new ones are added, so repeated results do not pile up; i % 2 gives rows 0
    /// and 1 alternately.
    /// </summary>
    public void ShowDlgUnionApply(List<Guild> unionList)
    {
        if (unionList == null || unionList.Count == 0)
        {
            txNotice.Text = ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApply_Text_NoUnion");
            ClearData();
            return;
        }

        txNotice.Text = string.Empty;

        ClearData();

        for (int i = 0; i < unionList.Count; i++)
        {
            UnityEngine.GameObject item = unionItemPool.AllocateItem();
            UIElemUnionListItem itemScript = item.GetComponent<UIElemUnionListItem>();
            itemScript.SetData(i % 2, unionList[i], this, "OnClickApplyItem");
            scrollist.AddItem(item);
        }
    }
    
    public void OnClickRefresh(UIButton btn)
    {
        Debug.Log("OnClickRefresh");
        txField.Text = string.Empty;
        txField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
        txField.textPlaceHolder = ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApply_Text_UnionName");

        RequestMgr.Inst.Request(new QueryGuildRequest(String.Empty));
    }

    public void OnClickSearch(UIButton btn)
    {
        Debug.Log("OnClickSearch");

        RequestMgr.Inst.Request(new QueryGuildRequest(txField.Text));
    }

    public void OnClickApplyItem(UIButton btn)
    {
        Debug.Log("OnClickApplyItem");

        // Players below the join level get a message naming the required level, and nothing is
        // sent.
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level < ConfigDatabase.guildConfig.MinLevelForJoinGuild)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(
                string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApply_Text_JoinUnion"), ConfigDatabase.guildConfig.MinLevelForJoinGuild));
            return;
        }
        // The row stores the guild ID in the button's Data as an int; the cast throws if Data
        // holds anything else.
        int id = (int)btn.Data;
        RequestMgr.Inst.Request(new ApplyJoinGuildRequest(id));

        // The button is relabelled and disabled at once, without waiting for a reply, so the same
        // guild cannot be applied to again until the list is rebuilt.
        btn.Text = ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApply_Text_Applied");

        btn.controlIsEnabled = false;
    }
    
    /// <summary>
    /// Rows are cleared before the base hide, so the next Show starts from an empty list.
    /// </summary>
    public override void Hide()
    {
        ClearData();
        base.Hide();
    }

    private void OnClose(UIButton btn)
    {
        Hide();
    }

    private void ClearData()
    {      
        scrollist.ClearList(false);
    }
    
}
