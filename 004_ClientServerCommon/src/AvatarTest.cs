/*
 * Interactive viewer that loads avatar configuration through the resource downloader. It lets the
 * user step through avatars, their parts, components and styles and apply them to one Avatar
 * instance, then rotate it and cycle its animations. Start sets up the GUI styles and the resource
 * creator, then queues a text-asset preload; the configs and the first avatar are loaded in
 * LoadCfgPrc. Selections cascade: LoadAvt rebuilds the part list and calls LoadPart, which
 * rebuilds the components and calls LoadCmp, which rebuilds the styles and calls LoadStyle to
 * apply the current one. OnGUI lays out its rows with a shared Y cursor that it resets on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ClientServerCommon;

public class AvatarTest : MonoBehaviour
{
    public bool loadFolder = true;
    /// <summary>
    /// Callback a selector row runs after its index changes, so that the lists below it are rebuilt
    /// for the new selection.
    /// </summary>
    protected delegate void BtnPrcFun();

    AvatarConfig avatarCfg = new AvatarConfig();
    FacadeConfig facadeCfg = new FacadeConfig();
    /// <summary>
    /// Config IDs for the four selector rows; each cur*Ind field indexes its list and is reset to 0
    /// whenever that list is rebuilt.
    /// </summary>
    List<int> avtList = new List<int>();
    List<int> prtList = new List<int>();
    List<int> cmpList = new List<int>();
    List<int> styList = new List<int>();
    List<string> animList = new List<string>();
    int curAvtInd = 0;
    int curPartInd = 0;
    int curCmpInd = 0;
    int curStyInd = 0;
    /// <summary>
    /// Style ID of the suite currently worn, or 0 for none; a nonzero value makes OnGUI show the
    /// Take Off Suite button.
    /// </summary>
    int curSuiteID = 0;
    int curAnimIdx = 0;    
    Avatar avt = new Avatar();

    public Texture2D btnTex;
    public Texture2D lblTex;    
    GUIStyle btnStyle = new GUIStyle();
    GUIStyle lblStyle = new GUIStyle();
    float btnW = 30;
    float btnH = 24;    
    /// <summary>
    /// Running layout cursor: btnY moves down one row height plus spacing (24 + 6 = 30) per row,
    /// and OnGUI resets it to 0 on each call.
    /// </summary>
    float btnY = 0;   
    float btnSY = 6;
    float btnX = 0;    
    float btnSX = 3;
    float titleLbW = 300;
    float idLbW = 80;

    public GameObject avatarMarker = null;
    
    protected void Start()
    {
        btnStyle.fontSize = 17;
        btnStyle.fontStyle = FontStyle.Bold;
        btnStyle.alignment = TextAnchor.MiddleCenter;
        btnStyle.normal.textColor = Color.green;
        btnStyle.normal.background = btnTex;
        btnStyle.hover.background = btnTex;
        btnStyle.hover.textColor = Color.yellow;
        btnStyle.active.background = btnTex;
        btnStyle.active.textColor = Color.red;

        lblStyle.fontSize = 17;
        lblStyle.fontStyle = FontStyle.Bold;
        lblStyle.alignment = TextAnchor.MiddleCenter;
        lblStyle.normal.textColor = Color.white;
        lblStyle.normal.background = lblTex;
        lblStyle.hover.background = lblTex;
        lblStyle.hover.textColor = Color.yellow;
        lblStyle.active.background = lblTex;
        lblStyle.active.textColor = Color.red;

        ResWrapper.EnableLog = false;
        // Chooses how ResWrapper creates resources: mode 0 uses the folder creator and mode 1 the
        // asset-bundle creator; Update and OnGUI also drive AssetLoaderManager only in mode 1.
        if (GameDefines.resLoadingMode == 0)
            ResWrapper.ResCreator = new ResCreatorFolder();
        else if (GameDefines.resLoadingMode == 1)
            ResWrapper.ResCreator = new ResCreatorAssetBundle();

        // Registers LoadCfgPrc as the process delegate before queuing the avatar config preload;
        // the configs are loaded in LoadCfgPrc, not here.
        ResDL dl = (ResDL)gameObject.AddComponent(typeof(ResDL));
        dl.SetProgressDelegate(LoadCfgPrg, 0);
        dl.SetSetProcessDelegate(LoadCfgPrc, 0);
        dl.AddTask(ResWrapper.PreloadTextAsset(GameDefines.avtCfg));
    }

    protected void LoadCfgPrg(float prog, object ud)
    {

    }

    protected void LoadCfgPrc(ResDL dl, object ud)
    {
        // Part types are initialized before the avatar config is parsed, and the avatar list is
        // read only after parsing; an empty list loads no avatar and leaves every selector empty.
        ClientServerCommon._AvatarPartType.Initialize();
        avatarCfg.Load((new CfgXmlParserFromResource()).Load(GameDefines.avtCfg));
        facadeCfg.Load((new CfgXmlParserFromResource()).Load(GameDefines.facadeConfig));
        avtList = avatarCfg.GetAvtList();
        if (avtList.Count > 0)
        {
            curAvtInd = 0;
            LoadAvt();
        }

        ConfigDatabase.animConfig.Load((new CfgXmlParserFromResource()).Load(GameDefines.animCfg));
        animList = ConfigDatabase.animConfig.GetAnimNameList();
    }

    protected void Update()
    {
        if (GameDefines.resLoadingMode == 1)
            AssetLoaderManager.Update();

        avt.Update();
    }

    protected void OnDestroy()
    {
        avt.Release();
    }

    /// <summary>
    /// Draws one selector: a title row with the count, then a row of &lt;-, the current ID and
    /// -&gt;. The arrows wrap the index and call prcFun. It uses two rows (60 px) even for an empty
    /// list, because only the button row is skipped.
    /// </summary>
    protected void DrawUIBlock(ref int curInd, ref List<int> list, string title, string titleDesc, BtnPrcFun prcFun)
    {        
        lblStyle.alignment = TextAnchor.MiddleLeft;
        lblStyle.normal.textColor = Color.white;
        btnX = 0;
        GUI.Label(new Rect(btnX, btnY, titleLbW, btnH), title + " Count: " + list.Count + " " + titleDesc, lblStyle);
        lblStyle.alignment = TextAnchor.MiddleCenter;
        lblStyle.normal.textColor = Color.green;
        btnY += btnH + btnSY;

        if (list.Count > 0)
        {
            if (GUI.Button(new Rect(btnX, btnY, btnW, btnH), "<-", btnStyle))
            {
                curInd--;
                // Wraps to the last entry: with 3 entries, pressing <- at index 0 gives -1, which
                // is reset to 2.
                if (curInd < 0)
                    curInd = list.Count - 1;

                prcFun();
            }

            btnX += btnW + btnSX;
            // Shows the ID as 8 hex digits, so 255 is shown as 000000FF.
            GUI.Label(new Rect(btnX, btnY, idLbW, btnH), list[curInd].ToString("X8"), lblStyle);                       
            btnX += idLbW + btnSX;

            if (GUI.Button(new Rect(btnX, btnY, btnW, btnH), "->", btnStyle))
            {
                curInd++;
                if (curInd >= list.Count)
                    curInd = 0;
 
                prcFun();
            }
        }

        btnY += btnH + btnSY;
    }

    protected void OnGUI()
    {
        btnY = 0;
        btnX = 0;
        DrawUIBlock(ref curAvtInd, ref avtList, "Avatars", string.Empty,
                    new BtnPrcFun(LoadAvt));
        // The part name is looked up only when prtList is non-empty, because curPartInd would
        // otherwise index an empty list.
        DrawUIBlock(ref curPartInd, ref prtList, "Parts", prtList.Count == 0 ? string.Empty : avatarCfg.GetPartName(prtList[curPartInd]),
                    new BtnPrcFun(LoadPart));
        DrawUIBlock(ref curCmpInd, ref cmpList, "Components", string.Empty,
                    new BtnPrcFun(LoadCmp));
        DrawUIBlock(ref curStyInd, ref styList, "Styles", string.Empty,
                    new BtnPrcFun(LoadStyle));

        if (curSuiteID != 0)
        {
            btnX = 0;
            // A width of (30 + 3) * 2 + 80 = 146 matches the span of a selector's button row.
            if (GUI.Button(new Rect(btnX, btnY, (btnW + btnSX) * 2 + idLbW, btnH), "Take Off Suite", btnStyle))
            {
                avt.DelStyle(curSuiteID);
                curSuiteID = 0;
            }
            btnY += btnH + btnSY;
        }

        if (avt.ScnObj != null)
        {
            btnX = 0;
            // RepeatButton reports true on every GUI event while it is held, so the model keeps
            // turning by 5 degrees each time. Multiplying on the right rotates it about its own up
            // axis.
            if (GUI.RepeatButton(new Rect(btnX, btnY, btnW, btnH), "<-", btnStyle))
            {
                avt.ScnObj.transform.rotation = avt.ScnObj.transform.rotation * Quaternion.AngleAxis(5, Vector3.up);
            }

            btnX += btnW + btnSX;
            GUI.Label(new Rect(btnX, btnY, idLbW, btnH), "Rotate", lblStyle);                       
            btnX += idLbW + btnSX;

            if (GUI.RepeatButton(new Rect(btnX, btnY, btnW, btnH), "->", btnStyle))
            {
                avt.ScnObj.transform.rotation = avt.ScnObj.transform.rotation * Quaternion.AngleAxis(-5, Vector3.up);
            }
        }

        // This row advance sits outside the ScnObj check, so the animation row keeps its position
        // even when there is no scene object.
        btnY += btnH + btnSY;
        if (avt.AvtObj != null)
        {
            btnX = 0;
            if (GUI.Button(new Rect(btnX, btnY, btnW, btnH), "<-", btnStyle))
            {
				// Steps back through animList, wrapping from the first entry to the last, and
				// plays a clip only when the index is below the count.
				if (--curAnimIdx < 0)
					curAnimIdx = animList.Count - 1;

				if (curAnimIdx < animList.Count)
					avt.PlayAnim(animList[curAnimIdx]);		
            }

            btnX += btnW + btnSX;
            // When the index is out of range, for example when animList is empty and -> has pushed
            // the index to 1, the label reads No animation instead of indexing the list.
            if (curAnimIdx < animList.Count)
            {
                GUI.Label(new Rect(btnX, btnY, idLbW, btnH), animList[curAnimIdx], lblStyle);
            }
            else
            {
                GUI.Label(new Rect(btnX, btnY, idLbW, btnH), "No animation", lblStyle);
            }
            btnX += idLbW + btnSX;

            if (GUI.Button(new Rect(btnX, btnY, btnW, btnH), "->", btnStyle))
            {
                // Wraps to 0 only when the index exactly reaches the count, so with an empty list
                // it keeps growing and the guard below skips playback.
                if (++curAnimIdx == animList.Count)
                    curAnimIdx = 0;
                
				if (curAnimIdx < animList.Count)
					avt.PlayAnim(animList[curAnimIdx]);
            }
        }

        if (GameDefines.resLoadingMode == 1)
            AssetLoaderManager.OnGUI();
    }

    protected void LoadAvt()
    {
        // The single Avatar instance is released before the next one loads, and the config ID is
        // converted with ToAvtType before it is passed to Load.
        avt.Release();
        avt.Load(AvatarConfig.ToAvtType(avtList[curAvtInd]));        
        prtList.Clear();
        curPartInd = 0;
        prtList = avatarCfg.GetPartList(avtList[curAvtInd]);
        // LoadPart cascades through LoadCmp and LoadStyle, so choosing an avatar also applies its
        // first style; curSuiteID is then set to 0 after that cascade.
        LoadPart();
        curSuiteID = 0;
        if (avt.ScnObj != null && avatarMarker != null)
        {
            // Places the new scene object at the marker's world transform when both exist.
            ObjectUtility.UnifyWorldTrans(avatarMarker, avt.ScnObj);
        }
    }

    protected void LoadPart()
    {
        cmpList.Clear();
        curCmpInd = 0;
        // With no parts, cmpList stays empty, but LoadCmp still runs so that the style list is
        // cleared as well.
        if (prtList.Count > 0)
        {
            cmpList = avatarCfg.GetCmpList(prtList[curPartInd]);
        }
        LoadCmp();
    }

    protected void LoadCmp()
    {
        styList.Clear();
        curStyInd = 0;
        if (cmpList.Count > 0)
        {
            // Styles are fetched with STY_MD.MAJOR for the current component.
            styList = avatarCfg.GetStyList(cmpList[curCmpInd], STY_MD.MAJOR);
        }
        LoadStyle();
    }

    protected void LoadStyle()
    {
        // An empty style list applies nothing and leaves curSuiteID unchanged.
        if (styList.Count == 0)
            return;

        int suiteId = styList[curStyInd];
        bool ret = avt.UseStyle(suiteId);
        // Records the ID as the current suite only when UseStyle returned true and the ID is a
        // suite part.
        if (ret && AvatarConfig.IsSuitePart(suiteId))
        {
            curSuiteID = suiteId;
        }
    }
}
