/*
 * Shows one tip bubble next to a tagged object, or at a fixed position when no tag is given.
 * ShowTip takes a ShowData, finds the tagged object and picks a box: a named special box, the
 * normal text box, or none. It sizes the normal box around its text and then positions everything.
 * UpdateUI repeats the positioning on every update while shown, so the tip follows a moving
 * target. showData, relativeGameObject and tipBoxToShown are shared state that Hide clears.
 * markDir 1 flips the arrow mark and puts the box below the anchor, 2 puts it above, and 0 hides
 * the mark.
 */
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
using System.Collections.Generic;

/// <summary>  
///  
/// tip的显示控制类
///  
/// </summary>  

public class UITipHelp : UIModule
{    
	/// <summary>
	/// ShowTip gives specialTypeName priority over tipText when both are set. An empty
	/// relativeUITagName turns position into an absolute location instead of an offset from the
	/// tagged object.
	/// </summary>
	public class ShowData
	{
        public string tipText = string.Empty;
        public string specialTypeName = string.Empty;
    	public string relativeUITagName = string.Empty;
        public int markDir = 0;
        public Vector3 position = Vector3.zero;
        public bool isScreenBtnHide = false;
        public bool tapClose = false;
        
        public ShowData()
        {
        }
        
        /// <summary>
        /// Leaves tipText and specialTypeName untouched, so a fresh ShowData set this way shows
        /// only the mark with no box. None of the overloads set tapClose; callers assign it
        /// directly.
        /// </summary>
        public void SetData(Vector3 position, int markDir, bool isScreenBtnHide, string relativeUITagName)
        {
            this.relativeUITagName = relativeUITagName;
            this.markDir = markDir;
            this.position = position;

            this.isScreenBtnHide = isScreenBtnHide;
        }
        
        public void SetData(string tipText, Vector2 panelSize, Vector3 position, int markDir, bool isScreenBtnHide, string relativeUITagName)
        {
            this.tipText = tipText;
            this.relativeUITagName = relativeUITagName;
            this.markDir = markDir;
            this.position = position;
            
            this.isScreenBtnHide = isScreenBtnHide;
        }
        
        public void SetData(string specialTypeName, Vector3 position, int markDir, bool isScreenBtnHide, string relativeUITagName)
        {
            this.specialTypeName = specialTypeName;
            this.relativeUITagName = relativeUITagName;
            this.markDir = markDir;
            this.position = position;
            
            this.isScreenBtnHide = isScreenBtnHide;
        }
    }
    
    public GameObject tipRoot;
    public UIButton tipMark;
    public UIButton screenButton;
    public UIButton normalTipBox;
    public UIButton lotteryWeaponTip;
    
    public UIButton SlaveWorkTip;
    public UIProgressBar slaveWorkTipTimebar1;
    public UIProgressBar slaveWorkTipTimebar2;
    public AutoSpriteControlBase slaveWorkTipAvatarIconBorder;
    public AutoSpriteControlBase slaveWorkTipAvatarIcon;
    
    /// <summary>
    /// Keyed by each special box's GameObject name, which is what ShowData.specialTypeName must
    /// match. Entries are added with Add, so two boxes with the same name would throw in
    /// Initialize.
    /// </summary>
    private Dictionary<string, UIButton> specificTipBoxDict = new Dictionary<string, UIButton>();
    
    // 当前显示信息
    private ShowData showData;
    private GameObject relativeGameObject;
    private bool showMark = false;
    private Vector3 panelMarkOffset;
    private UIButton tipBoxToShown;
    
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        
        specificTipBoxDict.Add(lotteryWeaponTip.name, lotteryWeaponTip);
        specificTipBoxDict.Add(SlaveWorkTip.name, SlaveWorkTip);
        // Both time bars get a fixed fill of 0.8, and nothing in this class changes it later.
        slaveWorkTipTimebar1.Value = 0.8f;
        slaveWorkTipTimebar2.Value = 0.8f;
        
        // 头像设置
        {
            ItemDescConfig.Item followerItem = ConfigDatabase.itemDescConfig.GetItemByID(49287184);
            
            // The slave-work avatar copies the main menu's default avatar border and uses the icon
            // of one fixed item config entry.
            UIUtility.CopyIcon(slaveWorkTipAvatarIconBorder, GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>().AvatarIconBorderTemplate.DefaultBorder);
            GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(slaveWorkTipAvatarIcon, followerItem.IconTexture, followerItem.IconPos);
        }

        return true;
    }
    
    public void ShowTip(ShowData data)
    {
        if (data == null)
        {
            return;
        }

        // Hiding first runs the override that clears the previous request's state, so the old
        // target or box cannot carry over.
        if (IsShown)
        {
            Hide();
        }

        //如果模块显示失败就不继续操作
        if (!Show())
        {
            return;
        }
        this.showData = data;
        relativeGameObject = null;
        // If no object carries the tag, an error is logged and relativeGameObject stays null.
        // Positioning then treats showData.position as absolute.
        if (showData.relativeUITagName != null && showData.relativeUITagName != string.Empty)
        {
            relativeGameObject = GameObject.FindGameObjectWithTag(showData.relativeUITagName);
            if (relativeGameObject == null)
            {
                Debug.LogError("Relative GameObject doesn't exist : " + showData.relativeUITagName);
            }
        }

        // Any non-zero markDir shows the mark, but only 1 and 2 set its rotation; other values
        // keep the last rotation and add no vertical offset later.
        showMark = (showData.markDir != 0);
        tipMark.gameObject.SetActiveRecursively(showMark);
        switch (showData.markDir)
        {
            case 1 :
                tipMark.transform.localEulerAngles = new Vector3(0, 0, 180);
                break;
            case 2 :
                tipMark.transform.localEulerAngles = new Vector3(0, 0, 0);
                break;   
        }
        
        tipBoxToShown = null;
        if (showData.specialTypeName != null && showData.specialTypeName != string.Empty)
        {
            if (specificTipBoxDict.ContainsKey(showData.specialTypeName))
            {
                tipBoxToShown = specificTipBoxDict[showData.specialTypeName];
            }
            else
            {
                Debug.LogError("Can not find specified tip box : " + showData.specialTypeName);
            }
        }
        else if (showData.tipText != null && showData.tipText != string.Empty)
        {
            tipBoxToShown = normalTipBox;
        }
        
        // Only the chosen box is active afterwards; when no box was chosen, every box is hidden.
        normalTipBox.gameObject.SetActiveRecursively(tipBoxToShown == normalTipBox);
        foreach (KeyValuePair<string, UIButton> pair in (specificTipBoxDict))
        {
            pair.Value.gameObject.SetActiveRecursively(tipBoxToShown == (pair.Value));
        }
        
        // tip内容和大小设置
        if (tipBoxToShown == normalTipBox)
        {
            // Text wraps at 300, and the box gets 30 wide and 15 tall of padding with a minimum
            // height of 34. Text measuring 120x20 gives a 150x35 box, while 120x10 gives 150x34.
            normalTipBox.GetComponentInChildren<SpriteText>().maxWidth = 300;
            // tipText is used as a key into the "Quest" string block, not shown verbatim.
            normalTipBox.Text = ConfigDatabase.stringsConfig.GetString("Quest", data.tipText);
            float width = normalTipBox.spriteText.BottomRight.x - normalTipBox.spriteText.TopLeft.x;
            float height = normalTipBox.spriteText.TopLeft.y - normalTipBox.spriteText.BottomRight.y;
            normalTipBox.SetSize(width + 30, Mathf.Max(height + 15, 34));
        }
        
        if (tipBoxToShown != null)
        {
            // Zeroing local x and y discards the previous placement before UpdatePositionAndTip
            // sets the world position.
            Vector3 pos = tipBoxToShown.gameObject.transform.localPosition;
            pos.x = 0;
            pos.y = 0;
            tipBoxToShown.gameObject.transform.localPosition = pos;
        }

        // This button is what OnClickScreenBtn handles, so hiding it also removes tap-to-close.
        screenButton.Hide(data.isScreenBtnHide);

        UpdatePositionAndTip();
    }
    
    public override void Hide()
    {
        showData = null;
        tipBoxToShown = null;
        relativeGameObject = null;
        
        base.Hide();
    }
    
    public override void UpdateUI()
    {
        base.UpdateUI();
        
        if (!IsShown)
        {
            return;
        }
        
        UpdatePositionAndTip();
    }
    
    /// <summary>
    /// The anchor comes from the related object's sprite centre, its UI transform, or its world
    /// position projected from the main camera into UI camera space. Without an object,
    /// showData.position is used directly. The box is then pushed off the anchor and clamped to the
    /// screen.
    /// </summary>
    private void UpdatePositionAndTip()
    {        
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        Vector3 finalTipRootPos = Vector3.zero;
        if (relativeGameObject != null)
        {
            SpriteRoot spriteRoot = relativeGameObject.GetComponent<SpriteRoot>();
            if (spriteRoot != null)
            {
                finalTipRootPos = relativeGameObject.transform.TransformPoint(spriteRoot.Center);
            }
            else if (sysUIEnv.IsUIObject(relativeGameObject))
            {
                finalTipRootPos = relativeGameObject.transform.position;
            }
            else
            {
                finalTipRootPos = Camera.main.WorldToScreenPoint(relativeGameObject.transform.position);
                finalTipRootPos = sysUIEnv.UICam.ScreenToWorldPoint(finalTipRootPos);
            }
            
            Vector3 posOffset = showData.position;
            // The offset is scaled on all three axes by UIModuleScaleRate, but the absolute path
            // below scales only x and y, by UICameraScaleRate.
            posOffset.Scale(new Vector3(sysUIEnv.UIModuleScaleRate, sysUIEnv.UIModuleScaleRate, sysUIEnv.UIModuleScaleRate));
            finalTipRootPos += posOffset;
        }
        else 
        {
            finalTipRootPos = showData.position;
            finalTipRootPos.Scale(new Vector3(sysUIEnv.UICameraScaleRate, sysUIEnv.UICameraScaleRate, 1));
        }
        
        // Keeps tipRoot's own z so only its screen-plane position follows the anchor.
        tipRoot.transform.position = new Vector3(finalTipRootPos.x, finalTipRootPos.y, tipRoot.transform.position.z);

        if (tipBoxToShown != null)
        {
            float markWidth = 5;
            markWidth *= sysUIEnv.UIModuleScaleRate;

            float markLength = 20;
            markLength *= sysUIEnv.UIModuleScaleRate;

            Vector2 tipSize = new Vector2(tipBoxToShown.width, tipBoxToShown.height) ;
            // lossyScale converts the box's local width and height into world size, so the offset
            // and clamping use the size as drawn.
            tipSize.Scale(new Vector2(tipBoxToShown.gameObject.transform.lossyScale.x, tipBoxToShown.gameObject.transform.lossyScale.y));

            Vector3 dis = Vector3.zero;
		    switch (showData.markDir)
		    {
		    	case 1 :
                    // The box centre is moved half its height plus the mark length away from the
                    // anchor. A 34-high box at scale 1 ends up 17 + 20 = 37 below it.
                    dis.y -= tipSize.y / 2 + markLength;
		    		break;
		    	case 2 :
		    		dis.y += tipSize.y / 2 + markLength;
		    		break;

		    	case 0 :
		    		break;
		    	default:
		    		break;
		    }
           
		    Vector3 tipPos = tipRoot.transform.position + dis;
            tipBoxToShown.gameObject.transform.position = new Vector3(tipPos.x, tipPos.y, tipBoxToShown.gameObject.transform.position.z);
		    
            //防止跑到界面外面
            Rect rect = sysUIEnv.UICam.pixelRect;
            // The rect is re-centred on the origin with the UI camera's pixel width and height.
            // For 960x640 that gives x in [-480, 480], so a 150-wide box with markWidth 5 is
            // clamped to x in [-400, 400].
            rect = new Rect(-rect.center.x, -rect.center.y, rect.width, rect.height);

            Vector3 pos = tipBoxToShown.gameObject.transform.position;

            pos.x = Mathf.Max(pos.x, rect.xMin + markWidth + tipSize.x / 2);
            pos.x = Mathf.Min(pos.x, rect.xMax - markWidth - tipSize.x / 2);

            pos.y = Mathf.Max(pos.y, rect.yMin + markWidth + tipSize.y / 2);
            pos.y = Mathf.Min(pos.y, rect.yMax - markWidth - tipSize.y / 2);

            tipBoxToShown.gameObject.transform.position = pos;
        }
    }

    /// <summary>
    /// A tap closes the tip only when the current request set tapClose; otherwise it is ignored.
    /// </summary>
    private void OnClickScreenBtn(UIButton btn)
    {
        if (null != showData && showData.tapClose)
        {
            Hide();
        }
    }
}
