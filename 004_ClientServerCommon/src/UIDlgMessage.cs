/*
 * Shows a reusable modal message dialog in one of three layouts: a skill panel comparing the
 * current and next skill level, a sell panel with a price, or a general message. The general
 * layout can add an item icon, a cost icon, up to three buttons and a close button. Callers fill a
 * ShowData and pass it to ShowDialog, which keeps it in the showData field; the button handlers
 * later read that same object to pick the callback and its data. Initialize must run first, since
 * it caches the border width and default title that every layout uses. Skill text is built by
 * evaluating per-level formulas from the skill config and formatting the results into localized
 * strings.
 */
using System;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIDlgMessage : UIModule
{
    /// <summary>
    /// Options for one dialog. The defaults give a titled message with a visible OK button labelled
    /// "OK" and a close button, with no second button, middle button or cost display.
    /// </summary>
    public class ShowData
    {
        //ItemID
        public int itemID = 0;

        //花费相关参数
        public int costCurrentType = 0; //0：不使用金钱
        /// <summary>
        /// In the general layout, costCurrentType 1 puts this amount on goldIcon and 2 puts it on
        /// coinIcon; the sell layout shows it on goldIconSell instead. Any non-zero cost also
        /// routes the message to messageTextForItem.
        /// </summary>
        public int cost = 0;

        //回调相关参数
        public delegate void Calback(object data);
        /// <summary>
        /// Invoked with OKCallbackData after the dialog hides; if it is left null, the OK button
        /// only closes the dialog.
        /// </summary>
        public Calback OKCallback = null;
        public object OKCallbackData = null;

        //Button2
        public bool useButton2 = false;
        public Calback button2Callback = null;
        public object button2CallbackData = null;

        //Close处理
        public Calback closeCallback = null;
        public object closeCallbackData = null;

        public string title = string.Empty;
        public string message = string.Empty;
        public bool useOKButton = true;
        public string OKText = "OK";
        public string button2Text = string.Empty;
        public bool swClsBtn = true;

        public class SkillShowData
        {
            public Weapon weapon = null;
            public Skill skill = null;
            public SkillShowData()
            {

            }
        }
        /// <summary>
        /// Read only when swSkillType is set; both weapon and skill must be non-null for the level
        /// texts to be filled.
        /// </summary>
        public SkillShowData skillData = new SkillShowData();

        //SkillType
        public bool swSkillType = false;

        //sellType
        public bool useSellStype = false;
        public int sellCost = 0;

        //中间按钮
        public bool useMiddleButton = false;
        public string midButtonText1 = string.Empty;
        public string midButtonText2 = string.Empty;

        public Calback midButtonCb = null;
        /// <summary>
        /// Holds the middle button's toggle state as a boxed bool: true shows midButtonText2 and
        /// false shows midButtonText1. It is flipped on every middle-button click.
        /// </summary>
        public object midCallBackData = null;

        public string sellFacadeText = string.Empty;        
    }

    /// <summary>
    /// Border width captured in Initialize. Layouts change only the height, and this width is also
    /// used to place the two buttons symmetrically.
    /// </summary>
    protected float borderWidth;

    public UIBox border;

    public UIBox titleText;
    public UIBox messageText;
    public SpriteText messageTextForItem;

    public UIElemGameIcon itemIcon;

    public UIButton okButton;
    public UIButton button2;
    public UIButton close;
    public UIButton midButton;

    //技能界面组件
    public UIBox bxBGDown;
    public UIBox coinIcon;
    public UIBox goldIcon;
    public UIBox bxBottomMessageForSkill;
    public string defaultTitle;

    /////////技能界面组件

    protected ShowData showData;

    //技能相关AssetBundle
    public GameObject skillTypeObj;

    //出售相关AssetBundle
    public GameObject sellTypeObj;
    public SpriteText txUpUp ;
    public SpriteText txUpDown ;
    public SpriteText txDnUP ;
    public SpriteText txDnDown ;    
    public SpriteText sellFacadeText;
    public UIBox goldIconSell;
    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;        

        this.borderWidth = border.width;

        bxBottomMessageForSkill.Hide(true);

        UIMainMenuTemplate tmp = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        // Fallback title used whenever ShowData.title is empty.
        this.defaultTitle = tmp.textTemplate.GetString("Response_Error_Title");

        return true;
    }

    public void ShowDialog(string message)
    {
        ShowDialog(string.Empty, message);
    }

    public void ShowDialog(string title, string message)
    {
        ShowData showData = new ShowData();

        showData.title = title;
        showData.message = message;

        ShowDialog(showData);
    }

    public void ShowDialog(ShowData showData)
    {
        // Re-showing replaces any open dialog. The previous ShowData is overwritten below, so none
        // of its callbacks run from this class afterwards.
        if (IsShown)
            Hide();

        

        this.showData = null;
        this.showData = showData;

        titleText.Text = showData.title != string.Empty ? showData.title : defaultTitle;

        //整体
        messageText.Text = string.Empty;
        messageText.gameObject.SetActiveRecursively(false);

        messageTextForItem.Text = string.Empty;
        if (showData.swSkillType)
        {
            #region 技能逻辑
            // Hides every general-layout control first; only the close button is brought back
            // below, so the OK, second and middle buttons stay hidden in this layout.
            ClearHideState(true);
            HideObj(skillTypeObj, false);
            HideObj(sellTypeObj, true);

            close.Hide(false);

            // Height 200 fits both the current-level and next-level blocks; it shrinks to 110
            // below when the next level has no description.
            border.SetSize(borderWidth, 200);
            this.bxBGDown.Hide(false);
            //Reload并显示面板

            Show();

            if ((showData.skillData.weapon != null) && (showData.skillData.skill != null))
            {
                SkillDescConfig.SkillSetting si = ConfigDatabase.skillDescConfig.GetSkillByID(showData.skillData.skill.SkillID);
                if (si != null)
                {
                    //公式解析
                    Bestcode.MathParser.MathParser parser = new Bestcode.MathParser.MathParser();

                    // Formula variables: WLV comes from the weapon level, and AP and AS come from
                    // the weapon's attributes of those types. If the weapon lacks one of those
                    // attribute types, that variable is not set here.
                    parser.SetVariable("WLV", (double)showData.skillData.weapon.Level);

                    foreach (WeaponAttribute wa in showData.skillData.weapon.Attributes)
                    {
                        if (wa.Type == AvatarAttributeType.AP)
                            parser.SetVariable("AP", (double)wa.Value);
                        else if (wa.Type == AvatarAttributeType.AS)
                            parser.SetVariable("AS", (double)wa.Value);
                    }

                    SetSkillDescription(si, showData.skillData.skill.Level, parser, this.txUpUp, this.txUpDown, true);
                    // The return value decides the layout: false means there is no description for
                    // level+1, for example skill level 5 when descriptions exist only up to level
                    // 5.
                    bool ret = SetSkillDescription(si, showData.skillData.skill.Level + 1, parser, this.txDnUP, this.txDnDown, false);

                    if (ret == false)
                    {
                        border.SetSize(borderWidth, 110);
                        this.bxBGDown.Hide(true);
                    }                    
                }
            }
            #endregion
        }
        else
        {
            ClearHideState(false);
            HideObj(skillTypeObj, true);

            border.SetSize(borderWidth, 137);

            // Plain messages use messageText; any itemID or cost moves the text to
            // messageTextForItem. For example, itemID 0 with cost 50 goes to the item text.
            if ((showData.itemID == 0) && (showData.cost == 0))
                messageText.Text = showData.message;
            else
                messageTextForItem.Text = showData.message;

            itemIcon.SetData(showData.itemID);
            // The icon is hidden whenever itemID is 0.
            itemIcon.Hide(showData.itemID == 0);

            close.Hide(!showData.swClsBtn);

            okButton.Text = showData.OKText;
            button2.Text = showData.button2Text;

            HideObj(sellTypeObj, !showData.useSellStype);

            // The sell layout shows the price on goldIconSell and hides the message box and both
            // currency icons.
            if (showData.useSellStype)
            {
                goldIconSell.Text = showData.cost.ToString() ;
                messageText.Hide(true);
                coinIcon.Hide(true);
                goldIcon.Hide(true);
                sellFacadeText.Text = showData.sellFacadeText;
            }
            else
            {
                // costCurrentType 2 shows only coinIcon, 1 shows only goldIcon, and any other
                // value shows neither. goldIconSell is blanked so a price from an earlier sell
                // dialog does not remain.
                coinIcon.Hide(showData.costCurrentType != 2);
                goldIcon.Hide(showData.costCurrentType != 1);

                if (showData.costCurrentType == 2)
                    coinIcon.Text = showData.cost.ToString();
                else if (showData.costCurrentType == 1)
                    goldIcon.Text = showData.cost.ToString();

                goldIconSell.Text = string.Empty;
            }

            button2.Hide(!showData.useButton2);

            Vector3 loc;
            loc = okButton.transform.localPosition;

            // With one button, OK is centred at x 0. With two, the buttons sit a quarter of the
            // border width either side: width 400 puts OK at +100 and button2 at -100. Only x
            // changes, so button2 also takes OK's y and z.
            if (showData.useButton2 == false)
            {
                loc.x = 0;
                okButton.transform.localPosition = loc;
            }
            else
            {
                loc.x = +borderWidth / 4f;
                okButton.transform.localPosition = loc;

                loc.x = -borderWidth / 4f;
                button2.transform.localPosition = loc;
            }

            okButton.Hide(!showData.useOKButton);


            //Midbutton

            midButton.Hide(!showData.useMiddleButton);

            if (showData.useMiddleButton == true)
            {
                // The initial label follows the toggle state held in midCallBackData.
                if ((bool)showData.midCallBackData)
                    midButton.Text = showData.midButtonText2;
                else
                    midButton.Text = showData.midButtonText1;
            }


            // Show runs last here, after every control is set; the skill branch calls Show before
            // filling its level texts.
            Show();
        }
    }

    /// <summary>
    /// Formats up to five integers into str; zero values or more than five return str unformatted.
    /// A format error, such as a {2} placeholder with only two values, is logged and yields an
    /// empty string.
    /// </summary>
    private string FormatStringWithValues(string str, int[] values)
    {
        try
        {
            switch (values.Length)
            {
                case 0:
                    return str;

                case 1:
                    return string.Format(str, values[0]);

                case 2:
                    return string.Format(str, values[0], values[1]);

                case 3:
                    return string.Format(str, values[0], values[1], values[2]);

                case 4:
                    return string.Format(str, values[0], values[1], values[2], values[3]);

                case 5:
                    return string.Format(str, values[0], values[1], values[2], values[3], values[4]);
                default:
                    return str;

            }            
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.Message);
            return string.Empty;
        }
    }

    /// <summary>
    /// Fills one title/content pair for the given skill level and reports whether that level has a
    /// description. Each level value is a formula text evaluated with the parser's variables and
    /// converted to int; a value that fails is logged and stays 0. The current-level title includes
    /// the skill name, while the next-level title carries only the level number.
    /// </summary>
    private bool SetSkillDescription(SkillDescConfig.SkillSetting skillCfg, int level, Bestcode.MathParser.MathParser parser, SpriteText titleCtrlName, SpriteText contentCtrlName, bool currentLevel)
    {
        SkillDescConfig.LevelDesc leveDesc = skillCfg.GetLevelByLevel(level);
        ItemDescConfig.Item itemDescz= ConfigDatabase.itemDescConfig.GetItemByID(skillCfg.ID);

        SpriteText titleCtrl = titleCtrlName;
        SpriteText contentCtrl = contentCtrlName;
        if ((skillCfg != null) && (leveDesc != null))
        {
            int valueCount = leveDesc.GetValueCount();
            int[] displayValues = new int[valueCount];
            for (int i = 0; i < valueCount; i++)
            {
                parser.Expression = (leveDesc.GetValueByIndex(i).Text);

                try
                {
                    displayValues[i] = Convert.ToInt32(parser.Evaluate());
                }
                catch (System.Exception ex)
                {
                    Debug.Log(ex.Message);
                }
            }
            if (currentLevel)
                titleCtrl.Text = string.Format(
                               ConfigDatabase.stringsConfig.GetString("Code_UIDlgMessage","UIDlgMessage_SpecialSkill_CurrenLV"),
                                 level,
                                 ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc,itemDescz.Name)
                          );

            else
                titleCtrl.Text = string.Format(
                               ConfigDatabase.stringsConfig.GetString("Code_UIDlgMessage","UIDlgMessage_SpecialSkill_NextLV"),
                               level
                          );
            contentCtrl.Text = FormatStringWithValues(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc, skillCfg.Text), displayValues);
            return true;
        }
        else
        {
            // Blanks both controls so text from a previous dialog does not linger when the level
            // has no description.
            titleCtrl.Text = string.Empty;
            contentCtrl.Text = string.Empty;
            return false;
        }
    }

    /// <summary>
    /// Hides or shows a whole sub-panel by moving it rather than deactivating it. Hidden places it
    /// at local (500, 500) and shown places it at the origin, keeping z in both cases.
    /// </summary>
    public void HideObj( GameObject baseObj, bool hide)
    {
        Vector3 loc = baseObj.transform.localPosition;
        if (hide)
        {
            baseObj.transform.localPosition = new Vector3(500, 500, loc.z);
        }
        else
        {
            baseObj.transform.localPosition = new Vector3(0, 0, loc.z);
        }
    }

    public override void  Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// Applies the same hidden state to the eight shared controls, so each layout starts from a
    /// known state before unhiding what it needs.
    /// </summary>
    protected void ClearHideState(bool hide)
    {
        itemIcon.Hide(hide);
        close.Hide(hide);
        okButton.Hide(hide);
        button2.Hide(hide);
        midButton.Hide(hide);
        coinIcon.Hide(hide);
        goldIcon.Hide(hide);
        messageText.Hide(hide);
    }

    /// <summary>
    /// Hides before invoking the callback, so a callback that opens a new dialog through ShowDialog
    /// is not closed by this handler afterwards.
    /// </summary>
    protected void OnOK(UIButton button)
    {
        Hide();
        
        if ((showData != null) && (showData.OKCallback != null))
            showData.OKCallback(showData.OKCallbackData);
    }

    /// <summary>
    /// Flips the boxed toggle, updates the label to match, then passes the new state to
    /// midButtonCb; the dialog stays open.
    /// </summary>
    protected void OnClickMiddleButton(UIButton button)
    {
        if ((bool)showData.midCallBackData)
        {
            showData.midCallBackData = false;
            midButton.Text = showData.midButtonText1;
        }
        else
        {
            showData.midCallBackData = true;
            midButton.Text = showData.midButtonText2;
        }

        if ((showData != null) && (showData.midButtonCb != null))
            showData.midButtonCb(showData.midCallBackData);
        
    }

    /// <summary>
    /// Same order as OnOK: hide first, then run button2Callback with its data.
    /// </summary>
    protected void OnClickButton2(UIButton button)
    {
        Hide();

        if ((showData != null) && (showData.button2Callback != null))
            showData.button2Callback(showData.button2CallbackData);
    }

    /// <summary>
    /// Same order again: hide first, then run closeCallback with its data.
    /// </summary>
    protected void OnClose(UIButton button)
    {
        Hide();

        if ((showData != null) && (showData.closeCallback != null))
            showData.closeCallback(showData.closeCallbackData);
    }
}
