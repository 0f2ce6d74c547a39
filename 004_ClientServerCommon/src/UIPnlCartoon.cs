/*
 * Runs the intro cartoon. Its pages sit in a scroll list, and a snap callback keeps the page
 * indicator in step. The fourth page's text includes the player's name, and the player chooses
 * among three proficiency buttons. Picking a button disables it to mark the choice and enables
 * Next. Next sends a ChooseProficientRequest for the marked choice, or just closes the panel if
 * the player already has one.
 */
using WeldaNix;
using UnityEngine;
using ClientServerCommon;
/// <summary>
/// Description: 过场动画 类.<br/>
/// </summary>
public class UIPnlCartoon : UIModule
{
    public UIScrollList scrollList;
    public UIElemListPageIcon pageIcon;
    public UIButton btnNext; 
    
    public enum Proficient
    {
        Piercing,
        Bludgeoning,
        Slashing,
    }
    public UIButton[] proficientBtns;
    public Proficient[] proficients;
    public SpriteText txCartoon4;

    override public bool Initialize()
    {
        if (!base.Initialize())
            return false;

        pageIcon.SetIconSpace(20.0f);
        pageIcon.SetPageNumber(scrollList.sceneItems.Length);

        // Buttons and proficients are paired by index up to the shorter array; OnClickNext reads
        // this Data back.
        for (int i = 0; i < proficientBtns.Length && i < proficients.Length; i++)
        {
            proficientBtns[i].Data = proficients[i];
        }

        return true;
    }

    override public bool Show()
    {
        if (!base.Show())
            return false;

        // 第四页需要使用带颜色标记的文本
        string colorWhite = UIUtility.GetTextColorTag(1f, 1f, 1f, 1f);  
        string colorYellow = UIUtility.GetTextColorTag(253f / 255f, 161f / 255f, 76f / 255f, 1f); 
        const int MAX_SHOW_NAME_LENGTH = 10;
        var playerName = PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
        // Names longer than 10 characters are cut to 10 and given an ellipsis, so a 14-character
        // name shows as 13 characters.
        if (playerName.Length > MAX_SHOW_NAME_LENGTH)
        {
            playerName = playerName.Substring(0, MAX_SHOW_NAME_LENGTH); 
            playerName += "..."; 
        }
        // The format string gets the name, the white tag and the yellow tag as arguments 0, 1 and
        // 2.
        txCartoon4.Text = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIPnlCartoon_Cartoon4"), playerName, colorWhite, colorYellow);

        pageIcon.SetActivePage(0);
        // Registered on each Show and removed in Hide, so the callback is not added twice.
        scrollList.AddItemSnappedDelegate(ItemSnappedDelegate);

        // Next stays disabled until a proficiency button is picked.
        btnNext.controlIsEnabled = false;
        GameMain.Inst.GetSysModule<SysTutorial>().Pause = false;
        GameMain.Inst.GetSysModule<SysTutorial>().OnUpdate();

        return true;
    }

    override public void Hide()
    {
        scrollList.RemoveItemSnappedDelegate(ItemSnappedDelegate);

        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainScene();

        base.Hide();
    }

    void ItemSnappedDelegate(IUIListObject item)
    {
        // Finds the snapped item by reference to get its index for the page indicator.
        for (int i = 0; i < scrollList.Count; i++)
        {
            var p = scrollList.GetItem(i);
            if (p == item)
            {
                pageIcon.SetActivePage(i);
            }
        }
    }

    void OnSelectProficient(UIButton btn)
    {
        for (int i = 0; i < proficientBtns.Length; i++)
        {
            proficientBtns[i].controlIsEnabled = proficientBtns[i] != btn;
        }

        btnNext.controlIsEnabled = true;
    }

    void OnClickNext(UIButton btn)
    {
        if (PlayerCache.Inst.MyPlayer.AvatarData.HasChooseProficient)
        {
            Hide();
            return;
        }

        for (int i = 0; i < proficientBtns.Length; i++)
        {
            if(!proficientBtns[i].controlIsEnabled)
            {
                // The disabled button marks the chosen proficiency. Piercing maps to 1,
                // Bludgeoning to 2 and Slashing to 3.
                var proficient = (Proficient)proficientBtns[i].Data;
                int proficientType = 0;
                switch(proficient)
                {
                    case Proficient.Piercing:
                        proficientType = 1;
                        break;

                    case Proficient.Slashing:
                        proficientType = 3;
                        break;

                    case Proficient.Bludgeoning:
                        proficientType = 2;
                        break;
                }

                if (proficientType != 0)
                {
                    RequestMgr.Inst.Request(new ChooseProficientRequest(proficientType));
                }

                break;
            }
        }
    }

    public void OnChooseProficient()
    {
        Hide();
    }
}
