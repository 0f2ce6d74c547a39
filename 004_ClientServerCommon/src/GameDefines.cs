/*
 * Holds the client's shared constants and a set of helpers. The constants cover scene object
 * names, Unity layer indices, speeds, colours, text-config block keys and saved-setting keys. The
 * helpers build resource paths, list the UI modules, and format times, gold counts and weapon
 * quality text. Every path property is recomputed on each read from the mutable resLoadingMode,
 * through rootPath and then objPath, texPath, txtPath or cfgPath, so changing that field moves
 * every derived path at once. The time and quality-name helpers pull localized text from
 * ClientServerCommon.ConfigDatabase.stringsConfig and depend on that table being available.
 * Nothing else keeps state between calls.
 */
using System;
using System.Text;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

//游戏通用的常量、函数等
public static class GameDefines
{
    //游戏版本号
    public const int version = 5;

    //游戏入口函数内变量
    public static int resLoadingMode = ResouceLoadingMode.Folder;
    /// <summary>
    /// These are compile-time constants, like every const in this class, so referencing code gets
    /// the value baked in when it compiles; changing one means rebuilding the code that uses it.
    /// </summary>
    public const String facebookAppImageUrl = "http://share.example/app";
    public const String facebookAppImageLink = "http://share.example/appicon";

    /// <summary>
    /// Scene object names held as plain strings, so they only work when they match the names in the
    /// scene assets exactly, including case.
    /// </summary>
    public const String mnMarker = "Player";
    public const String mnWalkMkA = "Station_A";
    public const String mnWalkMkB = "Station_B";
    public const String btMarkerLeft = "Player_left";
    public const String btMarkerRight = "Player_right";

    // Name for right/left foot.标记左右脚的名字
    public const string lftFoot = "Bip01 L Foot"; //左脚
    public const string rftFoot = "Bip01 R Foot"; //右脚

    public const float mnWalkSpd = 3.0f;
    public const float mnRunSpd = 8.0f;
    public const float btMvSpd = 18.0f;
    public const float btRlSpc = 2.7f;
    public const float btChcRpl = 0.001f;

    // Particle name.
    // 特效名称
    public const String btPfxCurWpn = "CurrentWeapon";
    public const String btPfxClnCurWpn = "CloneCurrentWeapon";
    //射线碰撞层
    public const int ignoreRayTestLayer = 2;
    /// <summary>
    /// Unity layer indices, which are only valid from 0 to 31. Code that builds a camera culling
    /// mask or a raycast mask from them must shift the index; for example uiLayer 8 becomes 1
    /// &lt;&lt; 8 = 256. Each index must match the layer set on the objects in the editor.
    /// </summary>
    public const int uiLayer = 8;
    public const int floorLayer = 9;
    public const int mirrorLayer = 10;
    public const int uiIvsLayer = 11;
    public const int sceneUILayer = 12;
    public const int lockedUILayer = 13;
    public const int lockedSceneUILayer = 14;
    /// <summary>
    /// The numbering skips from 14 to 18, so layers 15 to 17 have no name here.
    /// </summary>
    public const int battlePlayerLayer = 18;
    public const int lootObjLayer = 19;
    public const int loadingPlayer = 20;
    public const int uiWpnViewerLayer = 21;

    // Layer of a character shown in the scene: the default layer, which the main camera renders.
    public enum gameLayer { Actor = 0 }

    // Weapon and state keys of action lookups for a character acting alone, unarmed.
    public enum EntityType { ACTION_SELF = 0 }
    /// <summary>
    /// actionTarget has a single member with value 0, which is also the enum's default, so an unset
    /// field of this type already equals NO_TARGET.
    /// </summary>
    public enum actionTarget { NO_TARGET = 0 }

    // Reason sent with a player-data query: opening the player's profile.
    public enum PlayerViewRequestAction { DIRECT_VIEW = 1 }



    // Crave name: weapon throwing curve.
    public const string crvThrow = "ThrowWeapon";

    public const string anmFocusObj = "FocusObjAnim";
    public const float anmCrsTime = 0.1f;

    public const float coinDrt = 4.0f;
    public const string uiCoin = "UIBtnCoin";
    public const string uiSkillStone = "UIBtnSkillStone";
    /// <summary>
    /// The name contains a space and a trailing 1, and it must match the stored curve name exactly
    /// as written.
    /// </summary>
    public const string dropCoinCurve = "DropCoin 1";
    // Size of the screen in the main game scene.
    public const float cnScnSize = 28.0f;

    //金币特效
    public const string uiCnPickPfx = "p_coin_click";
    //金币一级拿起音效
    public const string uiCnPickSfx = "Common_Skill";
    //金币掉落音效
    public const string uiCnDropSfx = "Coin";
    //金币移动速度
    public const float cnDelDur = 0.5f;

    //摄像机动画名
    public const string camChgAvt = "Camera_ChangeAvatar";
    /// <summary>
    /// The _IPAD entries are separate clip names, and they must exist alongside the regular ones.
    /// </summary>
    public const string camCrtAvt = "Camera_CreatChar";
    public const string camInHome = "Camera_InHome";
    public const string camInHome_IPad = "Camera_InHome_IPAD";
    public const string camStart = "Camera_Start";
    //IPAD动画摄像机
    public const string camBattle_IPad = "MainCamera_IPAD";

    public const float camMvTime = 0.4f;
    public const float camPanMax = 3.0f;
    public const float camPanSpd = 0.025f;

    // UI声音.
    public const String uiSndOnOver = "BtnOver";
    public const String uiSndOnClick = "BtnClick";

    //战斗
    public const String sndLose = "YouLose";
    public const String sndWin = "YouWin";

    /// <summary>
    /// Names of objects in the UI hierarchy, matched as exact strings.
    /// </summary>
    public const string uiMgr = "UIManager";
    public const string uiCam = "UICamera";
    public const string uiCnt = "UIContainer";
    public const string uiFntMgr = "UIFontManager";

    public const string uiTBtSelState = "Selected";
    public const float uiPnlTransTime = 0.3f;
    public const int uiPnlYieldSteps = 4;

    //计算模型旋转角度的时候要用到
    public const float avtRotateSpd = 0.7f;
    //恢复角度的速度
    public const float avtRotateResteSpd = 300f;

    //UI字体的路径
    public const string uiTxtHurt = "UILblHurt";
    public const string uiTxtHeal = "UILblHeal";
    public const string uiTxtMiss = "UILblMiss";
    public const string uiTxtCrtc = "UILblCritical";
    public const string uiTxtBlck = "UILblBlock";
    public const string uiTxtSklStart = "UILblSkillStart";
    public const string uiTxtExp = "UILblExp";
    public const string uiPicExp = "UIPicExp";
    public const string uiPicGold = "UIPicGold";
    public const string uiTxtPoint = "UILblPoint";
    public const string uiTxtLckFsn = "UILblLuckyFusion";

    public const string uiShfAnmIn = "_In";
    public const string uiShfAnmOut = "_Out";
    public const string uiShfAnmFlip = "Card_Flip";
    public const string uiShfEvnFlpMid = "FlipMid";
    public const string uiShfEvnFlpOver = "FlipOver";
    public const string uiShfEvnShfInOver = "ShuffleInOver";
    public const string uiShfEvnShfOutOver = "ShuffleOutOver";
    /// <summary>
    /// uiShfSelSfx has the same value as uiCnPickSfx, so both refer to one sound entry.
    /// </summary>
    public const string uiShfSelSfx = "Common_Skill";
    public const string uiShfSelPfx = "p_UICard";
    public const string uiSkillLevelUp = "p_UI_SkillLevelUp";
    public const string uiSkillLevelUpFailed = "p_UI_SkillLevelUpFail";

    //发行版配置信息
    public static readonly string abPath = string.Empty;
  
    /// <summary>
    /// Vector3 is a struct and cannot be const, so these are readonly. readonly blocks reassigning
    /// the field and, for a struct, also blocks setting its x, y or z in place.
    /// </summary>
    public static readonly Vector3 mnRoleScale = new Vector3(1.3f, 1.3f, 1.3f);
    public static readonly Vector3 btRoleScale = new Vector3(1.2f, 1.2f, 1.2f);


  #region consts
    //配置文件关键字
    public static string strBlkCode = "Code";
    /// <summary>
    /// Unlike the consts above, these block names are mutable static fields read at run time. Any
    /// code can reassign one, and every later lookup then uses the new value.
    /// </summary>
    public static string strSrvErr = "ServerError";
    public static string strClientErr = "ClientError";
    public static string strBlkResponse = "Code_Response";
    public static string strBlkUI = "UI";
    public static string strBlkItemDesc = "item";
    public static string strBlkWeaponDesc = "weapon";
    public static string strBlkSkillDesc = "skill";
    public static string strBlkQuestDesc = "Quest";
    public static string strBlkNPCText = "NPC";
    /// <summary>
    /// strCdHelp holds the same value as strBlkCodeUIPageHelp below, so both name one text block.
    /// </summary>
    public static string strCdHelp = "Code_UIHelp";
    public static string strMsgEmail = "Code_EMAIL_MESSAGE";


    //需要加入文字的地方(对应文字配置文件里的项)
    public static string strBlkCodeUIPnlMagicMirror = "Code_UIMagicMirrorLeft";
    public static string strBlkCodeUIPnlQuestPageJob = "Code_UIPnlQuestPageJob";
    public static string strBlkCodeUIPageWpnList = "Code_UIPageWpnList";
    public static string strBlkCodeUIPageWpnFusion = "Code_UIPageWpnFusion";
    public static string strBlkCodeUIPageProfile = "Code_UIPageProfile";
    public static string strBlkCodeUIPageMaster = "Code_UIPageMaster";
    public static string strBlkCodeUIPageFriends = "Code_UIPageFriends";
    public static string strBlkCodeUIPageBattleMessage = "Code_UIPageBattleMessage";
    public static string strBlkCodeUIPageHelp = "Code_UIHelp";

    public static string strBlkCodeUIDlgWeaponList = "Code_UIDlgWeaponList";
    public static string strBlkCodeUIDlgPurchaseExchange = "Code_UIDlgPurchaseExchange";
    public static string strBlkCodeUIDlgSharpWeapon = "Code_UIDlgSharpWeapon";
    public static string strBlkCodeUIDlgOppStart = "Code_UIDlgOppStart";
    public static string strBlkCodeUIDlgLtyshuffle = "Code_UIDlgLtyshuffle";
    public static string strBlkCodeUIDlgDailyReward = "Code_UIDlgDailyReward";
    public static string strBlkCodeUIDlgChgPassWord = "Code_UIDlgChgPassWord";
    public static string strBlkCodeUIDlgButMoreItem = "Code_UIDlgButMoreItem";

    public static string strBlkCodeUIBtSummery = "Code_UIBtSummery";
    public static string strBlkCodeUIPageWeaponBook = "Code_UIPageWeaponBook";
    public static string strBlkCodeUIPageLottery = "Code_UIPageLottery";
    public static string strBlkCodeUIHomeScene = "Code_UIHomeScene";
    public static string strBlkCodeUITtAvtCrt = "Code_UITtAvtCrt";
    public static string strBlkCodeUITtOpp = "Code_UITtOpp";
    public static string strBlkCodeUITtWpnLottery = "Code_UITtWpnLottery";
    public static string strBlkCodeUITtWpnList = "Code_UITtWpnList";
    public static string strBlkCodeUITtWpnFusion = "Code_UITtWpnFusion";
    public static string strBlkCodeSysLoadingAndLogin = "Code_SysLoading";
    public static string strBlkCodeUIDlgEquipmentInfor = "Code_DlgEquipmentInfor";

    //对战录像
    public static string strBlkVsMsg = "STATUS";
    /// <summary>
    /// This is the block GetNameByQualityLevel uses for every weapon quality name.
    /// </summary>
    public static string strBlkWeaponConfig = "Code_WeaponConfig";

    //任务
    public static string strBlkCodeUIPnlPageGoal = "Code_UIQuestPageGoal";

    //购物城
    public static string strBlkCodeUIDlgExchange = "Code_UIDlgExchange";


  #endregion


  #region keys

    //设置信息关键字
    public static string gdHasSvDt = "HasSaveData";
    /// <summary>
    /// Keys for saved settings. They are mutable strings, so reassigning one at run time would make
    /// later reads and writes use a different key than the data saved earlier.
    /// </summary>
    public static string gdMscVlm = "MusicVolume";
    public static string gdSndVlm = "SoundVolume";
    public static string gdVdoQlt = "vdoQuality";
    public static string gdMscSwt = "MusicSwitch";
    public static string gdSndSwt = "SoundSwitch";
    public static string gdLoginType = "LoginType"; //用来区分是游客直接登录，还是账号登录。
    public static string gdAcc = "Account";
    public static string gdPwd = "Password";
    public static string gdTtrl = "Tutorial";

    public static string gdRemoteIcon = "RemoteIcon";
    public static string gdGameConfigVersion = "GameConfigVersion";

    /// <summary>
    /// Color32 converts its 0 to 255 bytes into Color's 0 to 1 floats on assignment, so this grey
    /// becomes about 0.51 per channel with full alpha. Unlike the readonly colours nearby, this
    /// field can be reassigned.
    /// </summary>
    public static Color defaultAvatarColor = new Color32(130, 130, 130, 255);

    /// <summary>
    /// The three-argument Color constructor sets alpha to 1. uiExpTxtClr and uiRCnTxtClr carry the
    /// same channels, and colorExpBlue below repeats them with alpha written out.
    /// </summary>
    public static readonly Color uiExpTxtClr = new Color(82f / 255, 247f / 255, 1);

    /// <summary>
    /// Same channels as colorGoldYellow below: green is 250/255, about 0.98, and blue is 0.
    /// </summary>
    public static readonly Color uiCnTxtClr = new Color(1, 250f / 255, 0);

    public static readonly Color uiRCnTxtClr = new Color(82f / 255, 247f / 255, 1);

    public static readonly Vector2 uiScnSize = new Vector2(480, 320);

    //字体相关
    public static Color textPlaceHolderColor = new Color(128 / 255.0f, 128 / 255.0f, 128 / 255.0f, 0.5f);
    /// <summary>
    /// Channels are written as a byte value over 255.0f so the division happens in float; 129 / 255
    /// with two ints would give 0. These are mutable fields, so changing one changes it for every
    /// later reader.
    /// </summary>
    public static Color addColor = new Color(129 / 255.0f, 1, 17 / 255.0f, 1);
    public static Color subtractColor = new Color(1, 111 / 255.0f, 82 / 255.0f, 1);
    /// <summary>
    /// colorFollowerGreen and colorDamageSpeedGreen hold identical values. So do colorFollowerRed
    /// and colorTipsRed, and colorWpnNameOrange and colorCrtAvtarTip.
    /// </summary>
    public static Color colorFollowerGreen = new Color(101 / 255.0f, 249 / 255.0f, 37 / 255.0f, 1);
    public static Color colorDamageSpeedGreen = new Color(101 / 255.0f, 249 / 255.0f, 37 / 255.0f, 1);
    public static Color colorWpnNameOrange = new Color(253 / 255.0f, 161 / 255.0f, 76 / 255.0f, 1);
    public static Color colorGoldYellow = new Color(1, 250 / 255.0f, 0 / 255.0f, 255 / 255.0f);
    public static Color colorFollowerRed = new Color(255 / 255.0f, 25 / 255.0f, 25 / 255.0f, 1);
    public static Color colorWhite = new Color(1, 1, 1, 1);
    public static Color colorExpBlue = new Color(82 / 255.0f, 247 / 255.0f, 1, 1);

    public static Color colorCrtAvtarTip = new Color(253 / 255.0f, 161 / 255.0f, 76 / 255.0f, 1);
    public static Color colorTipsBrown = new Color(117 / 255.0f, 71 / 255.0f, 40 / 255.0f, 1);
    public static Color colorTipsRed = new Color(255 / 255.0f, 25 / 255.0f, 25 / 255.0f, 1);
    public static Color colorMaxSkillLevelText = new Color(255 / 255.0f, 156 / 255.0f, 0 / 255.0f, 1);
    public static Color colorAddFriendRed = new Color(255 / 255.0f, 138 / 255.0f, 0 / 255.0f, 1);

    /// <summary>
    /// Here n / 255f is likewise a float division, and 1f stands for a full 255 channel.
    /// </summary>
    public static Color txColorGreen = new Color(110 / 255f, 1f, 36 / 255f, 1f);
    public static Color txColorWhite = new Color(1f, 1f, 1f, 1f);
    public static Color txColorPurple = new Color(194 / 255f, 122 / 255f, 1f, 1f);
    public static Color txColorRed = new Color(1f, 70 / 255f, 35 / 255f, 1f);
    public static Color txColorOrange = new Color(1f, 146f / 255f, 0f, 1f);
    public static Color txColorBlue = new Color(0f, 212 / 255f, 1f, 1f);
    public static Color txColorYellow = new Color(1f, 1f, 0f, 1f);
    public static Color txColorAttGreen = new Color(0 / 255f, 155 / 255f, 0 / 255f, 1f);
    public static Color txColorAttRed = new Color(255 / 255f, 18 / 255f, 0 / 255f, 1f);

  #endregion


  #region paths

    //获得不同的资源文件路径
    public static string rootPath
    {
        // In Folder mode the root is empty, so every child path starts with a slash; levPath is
        // then "/level". Any other mode gives "Res", so levPath is "Res/level". resLoadingMode is
        // read on every call, so the result follows later changes to that field.
        get
        {
            return resLoadingMode == ResouceLoadingMode.Folder ? String.Empty : "Res";
        }
    }

    public static string levPath
    {
        get
        {
            return rootPath + "/level";
        }
    }

    /// <summary>
    /// Parent of the character, particle, ui and other folders below, so it decides where all of
    /// them live.
    /// </summary>
    public static string objPath
    {
        get
        {
            return rootPath + "/object";
        }
    }

    public static string matPath
    {
        get
        {
            return rootPath + "/mat";
        }
    }

    public static string texPath
    {
        get
        {
            return rootPath + "/textures";
        }
    }

    public static string audioPath
    {
        get
        {
            return rootPath + "/audio";
        }
    }

    /// <summary>
    /// Parent of cfgPath, localDataPath and langPath.
    /// </summary>
    public static string txtPath
    {
        get
        {
            return rootPath + "/text";
        }
    }

    /// <summary>
    /// Two levels below the root. Outside Folder mode this is "Res/object/character".
    /// </summary>
    public static string chrPath
    {
        get
        {
            return objPath + "/character";
        }
    }

    public static string chrMatPath
    {
        get
        {
            return matPath + "/character";
        }
    }

    public static string chrTexPath
    {
        get
        {
            return texPath + "/character";
        }
    }

    public static string pfxPath
    {
        get
        {
            return objPath + "/particle";
        }
    }

    /// <summary>
    /// Each config property below appends a file name to this path. For example, clientCfg becomes
    /// "Res/text/configs/ClientConfig" outside Folder mode.
    /// </summary>
    public static string cfgPath
    {
        get
        {
            return txtPath + "/configs";
        }
    }

    public static string localDataPath
    {
        get
        {
            return txtPath + "/localdata";
        }
    }

    public static string langPath
    {
        get
        {
            return txtPath + "/Language";
        }
    }

    public static string uiPath
    {
        get
        {
            return objPath + "/ui";
        }
    }

    public static string uiPackPath
    {
        get
        {
            return uiPath + "/gui";
        }
    }

    /// <summary>
    /// These UI folder names are bare names, not joined to rootPath or uiPath. uiMnNnPath,
    /// uiCmnPath and uiSliderShow are the ones passed to UIModuleData in GetAllUIModuleDatas.
    /// </summary>
    public static string uiBtlPath
    {
        get
        {
            return "battle";
        }
    }

    public static string uiCmnPath
    {
        get
        {
            return "common";
        }
    }

    public static string uiMnNnPath
    {
        get
        {
            return "mainmenu";
        }
    }

    public static string uiCreateAvatarPath
    {
        get
        {
            return "createavatar";
        }
    }

    public static string uiSliderShow
    {
        get
        {
            return "slidershow";
        }
    }

    public static string otherObjPath
    {
        get
        {
            return objPath + "/other";
        }
    }

    /// <summary>
    /// Uses a capital P, unlike the lower-case particle folder under objPath in pfxPath. On
    /// case-sensitive file systems these are different names.
    /// </summary>
    public static string texParticlePath
    {
        get
        {
            return texPath + "/Particle";
        }
    }

    /// <summary>
    /// Bare names with no root prefix, so they do not change with resLoadingMode.
    /// </summary>
    public static string assetBundleFolder
    {
        get
        {
            return "AssetBundle";
        }
    }

    public static string gameConfigAssetBundle
    {
        get
        {
            return "GameConfig.AssetBundle";
        }
    }

    public static string clientCfg
    {
        get
        {
            return cfgPath + "/ClientConfig";
        }
    }

    public static string avtCfg
    {
        get
        {
            return cfgPath + "/AvatarConfig";
        }
    }

    public static string avtCrtCfg
    {
        get
        {
            return cfgPath + "/AvatarCreationConfig";
        }
    }

    public static string animCfg
    {
        get
        {
            return cfgPath + "/AnimationConfig";
        }
    }

    public static string actCfg
    {
        get
        {
            return cfgPath + "/ActionConfig";
        }
    }

    public static string sceneCfg
    {
        get
        {
            return cfgPath + "/SceneConfig";
        }
    }

    public static string levelConfig
    {
        get
        {
            return cfgPath + "/LevelConfig";
        }
    }

    /// <summary>
    /// itemConfig and itemDescConfig start in lower case, unlike their neighbours, and must match
    /// the stored file names exactly.
    /// </summary>
    public static string itemConfig
    {
        get
        {
            return cfgPath + "/itemConfig";
        }
    }

    public static string itemDescConfig
    {
        get
        {
            return cfgPath + "/itemDescConfig";
        }
    }

    public static string gameConstantsConfig
    {
        get
        {
            return cfgPath + "/GameConstantConfig";
        }
    }

    public static string weaponLotteryConfig
    {
        get
        {
            return cfgPath + "/WeaponLotteryConfig";
        }
    }

    public static string attValTb
    {
        get
        {
            return cfgPath + "/AttributeValueTable";
        }
    }

    public static string questConfig
    {
        get
        {
            return cfgPath + "/QuestConfig";
        }
    }

    public static string avatarIconConfig
    {
        get
        {
            return cfgPath + "/AvatarIconConfig";
        }
    }

    public static string skillUpgradeConfig
    {
        get
        {
            return cfgPath + "/SkillUpgradeConfig";
        }
    }

    /// <summary>
    /// Resolves under cfgPath as Text, not under langPath.
    /// </summary>
    public static string languageTextConfig
    {
        get
        {
            return cfgPath + "/Text";
        }
    }

    public static string followerConfig
    {
        get
        {
            return cfgPath + "/FollowerConfig";
        }
    }

    public static string skillDescConfig
    {
        get
        {
            return cfgPath + "/SkillDescConfig";
        }
    }

    public static string notificationConfig
    {
        get
        {
            return cfgPath + "/NotificationConfig";
        }
    }

    public static string dungeonConfig
    {
        get
        {
            return cfgPath + "/DungeonConfig";
        }
    }

    public static string npcConfig
    {
        get
        {
            return cfgPath + "/NpcConfig";
        }
    }

    public static string robotConfig
    {
        get
        {
            return cfgPath + "/RobotConfig";
        }
    }

    public static string facadeConfig
    {
        get
        {
            return cfgPath + "/FacadeConfig";
        }
    }

    public static string goodsConfig
    {
        get
        {
            return cfgPath + "/GoodsConfig";
        }
    }

    public static string guildConfig
    {
        get
        {
            return cfgPath + "/GuildConfig";
        }
    }

    public static string exchangeConfig
    {
        get
        {
            return cfgPath + "/ExchangeConfig";
        }
    }

    public static string equipmentConfig
    {
        get
        {
            return cfgPath + "/EquipmentConfig";
        }
    }

    public static string characterGrowthConfig
    {
        get
        {
            return cfgPath + "/CharacterGrowthConfig";
        }
    }

    public static string energyConfig
    {
        get
        {
            return cfgPath + "/EnergyConfig";
        }
    }

    /// <summary>
    /// Resolves through otherObjPath, for example "Res/object/other/shadow_01" outside Folder mode.
    /// </summary>
    public static string avtShadow
    {
        get
        {
            return otherObjPath + "/shadow_01";
        }
    }

    /// <summary>
    /// A method rather than a property. It is built from Unity's per-application writable data
    /// folder instead of rootPath, so it ignores resLoadingMode and points to the same file in
    /// every mode.
    /// </summary>
    public static string lclAccData()
    {
        return Application.persistentDataPath + "/LocalAccountData.txt";
    }

    /// <summary>
    /// Same persistent folder as lclAccData with a different file name, so the two files never
    /// overwrite each other.
    /// </summary>
    public static string lclBattle()
    {
        return Application.persistentDataPath + "/battle.bytes";
    }

    public static string anmCrvObj
    {
        get
        {
            return otherObjPath + "/AnimationCurve";
        }
    }

    /// <summary>
    /// Unlike the other paths, this one ends with a slash, so callers append a bare file name;
    /// adding another slash would double it.
    /// </summary>
    public static string uiIconPath
    {
        get
        {
            return texPath + "/ui/";
        }
    }
#endregion
    
#region  functions

    //获取UI模块的数组
    public static UIModuleData[] GetAllUIModuleDatas()
    {
        // Builds a fresh array on every call, so a caller may keep or change it without affecting
        // later calls. Each entry pairs a type with a folder name and an asset name, and in every
        // entry the asset name is the type's own name as a string, so renaming a type or an asset
        // means updating both. All entries use uiMnNnPath except UIPnlLoading and UIPnlVS, which
        // use uiCmnPath, and UIPnlCartoon, which uses uiSliderShow.
        UIModuleData[] allUIModules = new UIModuleData[]
        {
            //主界面模块
            new UIModuleData(typeof(UIDlgBattleSummary), GameDefines.uiMnNnPath, "UIDlgBattleSummary"),
            new UIModuleData(typeof(UIDlgBillboard),GameDefines.uiMnNnPath,"UIDlgBillboard"),
            new UIModuleData(typeof(UIDlgBuyMoreItem),GameDefines.uiMnNnPath,"UIDlgBuyMoreItem"),
            new UIModuleData(typeof(UIDlgChgPassWord),GameDefines.uiMnNnPath,"UIDlgChgPassWord"),
            new UIModuleData(typeof(UIDlgDailyReward),GameDefines.uiMnNnPath,"UIDlgDailyReward"),
            new UIModuleData(typeof(UIDlgDailyTask),GameDefines.uiMnNnPath,"UIDlgDailyTask"),
            new UIModuleData(typeof(UIDlgDungeonMasterReward),GameDefines.uiMnNnPath,"UIDlgDungeonMasterReward"),
            new UIModuleData(typeof(UIDlgExchange),GameDefines.uiMnNnPath,"UIDlgExchange"),
            new UIModuleData(typeof(UIDlgInvite),GameDefines.uiMnNnPath,"UIDlgInvite"),
            new UIModuleData(typeof(UIDlgLogin),GameDefines.uiMnNnPath,"UIDlgLogin"),
            new UIModuleData(typeof(UIDlgLvUp), GameDefines.uiMnNnPath, "UIDlgLvUp"),
            new UIModuleData(typeof(UIDlgMessage),GameDefines.uiMnNnPath,"UIDlgMessage"),
            new UIModuleData(typeof(UIDlgMessageFollowerProtect),GameDefines.uiMnNnPath,"UIDlgMessageFollowerProtect"),
            new UIModuleData(typeof(UIDlgNickname),GameDefines.uiMnNnPath,"UIDlgNickname"),
            new UIModuleData(typeof(UIDlgOppStart), GameDefines.uiMnNnPath, "UIDlgOppStart"),
            new UIModuleData(typeof(UIDlgPlayerProfile),GameDefines.uiMnNnPath,"UIDlgPlayerProfile"),
            new UIModuleData(typeof(UIDlgPlayerWorkList),GameDefines.uiMnNnPath,"UIDlgPlayerWorkList"),
            new UIModuleData(typeof(UIDlgProfile),GameDefines.uiMnNnPath,"UIDlgProfile"),
            new UIModuleData(typeof(UIDlgPlayerProfile_Info),GameDefines.uiMnNnPath,"UIDlgPlayerProfile_Info"),
            new UIModuleData(typeof(UIDlgPurchaseConfirm),GameDefines.uiMnNnPath,"UIDlgPurchaseConfirm"),
            new UIModuleData(typeof(UIDlgPurchaseExchange),GameDefines.uiMnNnPath,"UIDlgPurchaseExchange"),
            new UIModuleData(typeof(UIDlgRegister),GameDefines.uiMnNnPath,"UIDlgRegister"),
            new UIModuleData(typeof(UIDlgRobSlave),GameDefines.uiMnNnPath,"UIDlgRobSlave"),
            new UIModuleData(typeof(UIDlgSlaveReward),GameDefines.uiMnNnPath,"UIDlgSlaveReward"),
            new UIModuleData(typeof(UIDlgStealResult),GameDefines.uiMnNnPath,"UIDlgStealResult"),
            new UIModuleData(typeof(UIDlgTaskComplete),GameDefines.uiMnNnPath,"UIDlgTaskComplete"),
            new UIModuleData(typeof(UIDlgUseItem),GameDefines.uiMnNnPath,"UIDlgUseItem"),
            new UIModuleData(typeof(UIDlgEquipmentInfo),GameDefines.uiMnNnPath,"UIDlgEquipmentInfo"),
            new UIModuleData(typeof(UIDlgSkillInfor), GameDefines.uiMnNnPath, "UIDlgSkillInfor"),
            new UIModuleData(typeof(UIDlgPlayerProfile_Skill), GameDefines.uiMnNnPath, "UIDlgPlayerProfile_Skill"),
            new UIModuleData(typeof(UIDlgWpnLtryShuffle), GameDefines.uiMnNnPath, "UIDlgWpnLtryShuffle"),
            new UIModuleData(typeof(UIHomeScene),GameDefines.uiMnNnPath,"UIHomeScene"),
            new UIModuleData(typeof(UIMainMenuTemplate),uiMnNnPath,"UIMainMenuTemplate"),
            new UIModuleData(typeof(UIPnlAvtCrtLeft),GameDefines.uiMnNnPath,"UIPnlAvtCrtLeft"),
            new UIModuleData(typeof(UIPnlAvtCrtTop),GameDefines.uiMnNnPath,"UIPnlAvtCrtTop"),
            new UIModuleData(typeof(UIPnlBattle),GameDefines.uiMnNnPath,"UIPnlBattle"),
            new UIModuleData(typeof(UIPnlBattleBar),GameDefines.uiMnNnPath,"UIPnlBattleBar"),
            new UIModuleData(typeof(UIPnlBattleBottomRight),GameDefines.uiMnNnPath,"UIPnlBattleBottomRight"),
            new UIModuleData(typeof(UIPnlMessageBattle),GameDefines.uiMnNnPath,"UIPnlMessageBattle"),
            new UIModuleData(typeof(UIPnlMessageLab),GameDefines.uiMnNnPath,"UIPnlMessageLab"),
            new UIModuleData(typeof(UIPnlMessageWorld),GameDefines.uiMnNnPath,"UIPnlMessageWorld"),
            new UIModuleData(typeof(UIPnlMessageGuild),GameDefines.uiMnNnPath,"UIPnlMessageGuild"),
            new UIModuleData(typeof(UIPnlMessageSingle),GameDefines.uiMnNnPath,"UIPnlMessageSingle"),
            new UIModuleData(typeof(UIDlgMessageSingle),GameDefines.uiMnNnPath,"UIDlgMessageSingle"),
            new UIModuleData(typeof(UIPnlMessageFlowing),GameDefines.uiMnNnPath,"UIPnlMessageFlowing"),
            new UIModuleData(typeof(UIDlgUnionDonate),GameDefines.uiMnNnPath,"UIDlgUnionDonate"),
            new UIModuleData(typeof(UIPnlBg),GameDefines.uiMnNnPath,"UIPnlBg"),
            new UIModuleData(typeof(UIPnlFans),GameDefines.uiMnNnPath,"UIPnlFans"),
            new UIModuleData(typeof(UIPnlUnion),GameDefines.uiMnNnPath,"UIPnlUnion"),
            new UIModuleData(typeof(UIPnlMessageStatues),GameDefines.uiMnNnPath,"UIPnlMessageStatues"),
            new UIModuleData(typeof(UIDlgUnionMsgInfo),GameDefines.uiMnNnPath,"UIDlgUnionMsgInfo"),
            new UIModuleData(typeof(UIDlgUnionApply),GameDefines.uiMnNnPath,"UIDlgUnionApply"),
            new UIModuleData(typeof(UIDlgUnionCreate),GameDefines.uiMnNnPath,"UIDlgUnionCreate"),
            new UIModuleData(typeof(UIDlgUnionPlayers), GameDefines.uiMnNnPath, "UIDlgUnionPlayers"),
            new UIModuleData(typeof(UIDlgUnionControl), GameDefines.uiMnNnPath, "UIDlgUnionControl"),
            new UIModuleData(typeof(UIPnlFriends),GameDefines.uiMnNnPath,"UIPnlFriends"),
            new UIModuleData(typeof(UIPnlFunctionBar), GameDefines.uiMnNnPath, "UIPnlFunctionBar"),
            new UIModuleData(typeof(UIPnlDungeonMap), GameDefines.uiMnNnPath, "UIPnlDungeonMap"),
            new UIModuleData(typeof(UIPnlPassMap), GameDefines.uiMnNnPath, "UIPnlPassMap"),
            new UIModuleData(typeof(UIDlgDungeon), GameDefines.uiMnNnPath, "UIDlgDungeon"),
            new UIModuleData(typeof(UIPnlInventory), GameDefines.uiMnNnPath, "UIPnlInventory"),
            new UIModuleData(typeof(UIDlgOpenBagGift), GameDefines.uiMnNnPath, "UIDlgOpenBagGift"),
            new UIModuleData(typeof(UIPnlMagicMirror), GameDefines.uiMnNnPath, "UIPnlMagicMirror"),
            new UIModuleData(typeof(UIDlgMenuBorder), GameDefines.uiMnNnPath, "UIDlgMenuBorder"),
            new UIModuleData(typeof(UIPnlMainMenuLeftDown), GameDefines.uiMnNnPath, "UIPnlMainMenuLeftDown"),
            new UIModuleData(typeof(UIPnlMainMenuLeftTop), GameDefines.uiMnNnPath, "UIPnlMainMenuLeftTop"),
            new UIModuleData(typeof(UIPnlMainMenuRightDown), GameDefines.uiMnNnPath, "UIPnlMainMenuRightDown"),
            new UIModuleData(typeof(UIPnlMainMenuRightTop), GameDefines.uiMnNnPath, "UIPnlMainMenuRightTop"),
            new UIModuleData(typeof(UIPnlMainMenuTop), GameDefines.uiMnNnPath, "UIPnlMainMenuTop"),
            new UIModuleData(typeof(UIPnlMainMenuRightTop), GameDefines.uiMnNnPath, "UIPnlMainMenuRightTop"),
            new UIModuleData(typeof(UIPnlOpponents), GameDefines.uiMnNnPath, "UIPnlOpponents"),
            new UIModuleData(typeof(UIPnlMainMenuRightTop), GameDefines.uiMnNnPath, "UIPnlMainMenuRightTop"),
            new UIModuleData(typeof(UIPnlQuestLab), GameDefines.uiMnNnPath, "UIPnlQuestLab"),
            new UIModuleData(typeof(UIPnlQuestPageGoal), GameDefines.uiMnNnPath, "UIPnlQuestPageGoal"),
            new UIModuleData(typeof(UIPnlQuestPageJob), GameDefines.uiMnNnPath, "UIPnlQuestPageJob"),
            new UIModuleData(typeof(UIPnlRank), GameDefines.uiMnNnPath, "UIPnlRank"),
            new UIModuleData(typeof(UIPnlShop), GameDefines.uiMnNnPath, "UIPnlShop"),
            new UIModuleData(typeof(UIPnlSlave), GameDefines.uiMnNnPath, "UIPnlSlave"),
            new UIModuleData(typeof(UIPnlSociation), GameDefines.uiMnNnPath, "UIPnlSociation"),
            new UIModuleData(typeof(UIPnlWpnStrengthen), GameDefines.uiMnNnPath, "UIPnlWpnStrengthen"),
            new UIModuleData(typeof(UIPnlWeaponLab), GameDefines.uiMnNnPath, "UIPnlWeaponLab"),
            new UIModuleData(typeof(UIDlgGoldWash), GameDefines.uiMnNnPath, "UIDlgGoldWash"),
            new UIModuleData(typeof(UIPnlWeaponUpgrade), GameDefines.uiMnNnPath, "UIPnlWeaponUpgrade"),
            new UIModuleData(typeof(UIPnlWpnChangeQuality), GameDefines.uiMnNnPath, "UIPnlWpnChangeQuality"),
            new UIModuleData(typeof(UIPnlWpnInherit), GameDefines.uiMnNnPath, "UIPnlWpnInherit"),
            new UIModuleData(typeof(UITipBattleResult),GameDefines.uiMnNnPath,"UITipBattleResult"),
            new UIModuleData(typeof(UITipBusy),GameDefines.uiMnNnPath,"UITipBusy"),
            new UIModuleData(typeof(UITipHelp),GameDefines.uiMnNnPath,"UITipHelp"),
            new UIModuleData(typeof(UITipPetMessage),GameDefines.uiMnNnPath,"UITipPetMessage"),
            new UIModuleData(typeof(UITipBuff),GameDefines.uiMnNnPath,"UITipBuff"),
            new UIModuleData(typeof(UITipMaterial),GameDefines.uiMnNnPath,"UITipMaterial"),
            new UIModuleData(typeof(UITipAdviser),GameDefines.uiMnNnPath,"UITipAdviser"),
            new UIModuleData(typeof(UIDlgUnionApplyConfirm), GameDefines.uiMnNnPath, "UIDlgUnionApplyConfirm"),
            new UIModuleData(typeof(UIDlgSelfTraining), GameDefines.uiMnNnPath, "UIDlgSelfTraining"),
            new UIModuleData(typeof(UIDlgRecoverEnergy), GameDefines.uiMnNnPath, "UIDlgRecoverEnergy"),
            new UIModuleData(typeof(UIDlgLockSkill), GameDefines.uiMnNnPath, "UIDlgLockSkill"),
            new UIModuleData(typeof(UIDlgChooseDungeon), GameDefines.uiMnNnPath, "UIDlgChooseDungeon"),

            //公共模块
            new UIModuleData(typeof(UIPnlLoading),GameDefines.uiCmnPath,"UIPnlLoading"),
            new UIModuleData(typeof(UIPnlVS),GameDefines.uiCmnPath,"UIPnlVS"),

            //公会boss
            new UIModuleData(typeof(UIDlgUnionMonster), GameDefines.uiMnNnPath, "UIDlgUnionMonster"),
            //动画幻灯片
            new UIModuleData(typeof(UIPnlCartoon), GameDefines.uiSliderShow, "UIPnlCartoon"),
        };

        // No entry is filtered here, so whatever consumes the array sees every row in written
        // order.
        return allUIModules;
    }

    //转换时间函数：返回格式 时：分：秒
    public static string Time2String(long time)
    {
        // time is in milliseconds. Integer division drops the finer units, and % keeps each
        // remainder within its range.
        long second = time / 1000 % 60;
        long minute = time / 1000 / 60 % 60;
        // Hours are not wrapped at 24, so 25 hours prints as 25.
        long hour = time / 1000 / 60 / 60;

        // Example: 3723000 ms gives second 3, minute 2 and hour 1, which prints "1:02:03"; the
        // hour field has no zero padding.
        if (hour != 0)
        {
            return string.Format("{0:D}:{1:D2}:{2:D2}", hour, minute, second);
        }
        else
        {
            // Under an hour the hour field is dropped, so 125000 ms prints "02:05".
            return string.Format("{0:D2}:{1:D2}", minute, second);
        }
    }

    //转换时间函数：返回格式 时分
    public static string Time2StringWithoutSecond(long time)
    {
        // Same split as Time2String but without seconds. Leftover seconds are truncated, not
        // rounded, so 119999 ms counts as 1 minute.
        long minute = time / 1000 / 60 % 60;
        long hour = time / 1000 / 60 / 60;

        // The format indexes interleave the arguments: hour, then the hour word {2}, then minute,
        // then the minute word {3}. So 3723000 ms yields "01", the hour text, "02", then the
        // minute text. Both words come from the Code_UIPnlSlavePage text block.
        return string.Format("{0:D2}{2}{1:D2}{3}", hour, minute,
        ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Time_Hour"),
        ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Time_Minute"));
    }

    //转换时间函数：返回格式 时分
    public static string Time2LocalizeStringWithoutSecond(long time)
    {
        long minute = time / 1000 / 60 % 60;
        long hour = time / 1000 / 60 / 60;
        // Builds the text in up to two parts. Each looked-up string is used as the format pattern,
        // so its placeholder receives the number.
        String ret = string.Empty;
        if (hour != 0)
        {
            ret += string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_PlayerCathe", "PlayerCathc_Text_Facade_hours"), hour);
        }
        // The minutes part is added when there is no hours part or when minutes are nonzero. So
        // 7200000 ms gives only the hours text, 7260000 ms gives both, and 30000 ms gives the
        // minutes text with 0.
        if (ret == string.Empty || minute != 0)
        {
            ret += string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_PlayerCathe", "PlayerCathc_Text_Facade_minutes"), minute);
        }

        return ret;
    }

    /// <summary>
    /// Picks the largest unit that divides time exactly and shows the count followed by that unit's
    /// word. 7200000 ms gives "2" plus the hour word. 90000 ms is not a whole number of minutes, so
    /// it gives "90" plus the second word.
    /// </summary>
    public static string Time2String2(long time)
    {
        // The >= checks keep 0 out of the hour and minute branches, because 0 % anything is 0; 0
        // ms falls through and gives "0" seconds.
        if (time >= 60 * 60 * 1000 && time % (60 * 60 *1000) == 0)
        {
            return (time / (60 * 60 * 1000)).ToString() +
            ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Time_Hour");
        }
        else if (time >= 60 * 1000 && time % (60 * 1000) == 0)
        {
            return (time / (60 * 1000)).ToString() +
            ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Time_Minute");
        }
        else
        {
            // Seconds are truncated, so 1500 ms prints "1".
            return (time / 1000).ToString() +
            ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Time_Second");
        }
    }

    /// <summary>
    /// Shows a single unit: days when there are any, otherwise hours. The text comes from the
    /// Code_PlayerCathe block and is used as a format pattern.
    /// </summary>
    public static string TimeFacadeString(long time)
    {
        long second = time / 1000 % 60;
        long minute = time / 1000 / 60 % 60;
        long hour = time / 1000 / 60 / 60;
        // hour is not reduced modulo 24, but the day branch wins whenever hour would reach 24, so
        // the hour branch only sees values from 0 to 23.
        long day = time / 1000 / 60 / 60 / 24;

        // Example: 90000000 ms is 25 hours, so day is 1 and the days text is shown; 7200000 ms
        // gives the hours text with 2.
        if (day != 0)
        {
            return string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_PlayerCathe", "PlayerCathc_Text_Facade_days"), day);
        }
        else
        {
            if (hour != 0)
            {
                return string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_PlayerCathe", "PlayerCathc_Text_Facade_hours"), hour);
            }
            else
            {
                    return string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_PlayerCathe", "PlayerCathc_Text_Facade_hours"), 1);
            }
        }
    }

    //获取金币显示值 k 结尾的值
    public static string GetGoldString(int goldCount)
    {
        // Above 100000 the value is shown in thousands, rounded half up. 123456 becomes 123.456 +
        // 0.5, cast to 123, giving "123K"; 123500 gives "124K". Exactly 100000 is not greater, so
        // it prints in full.
        if (goldCount > 100000)
        {
           // The 0.5 literal is a double, so the float quotient is widened to double before the
           // int cast truncates it.
           return (((int)(goldCount / 1000.0f + 0.5))).ToString() + "K";
        }
        return goldCount.ToString();
    }

    //获得带颜色Tag的武器的品质
    public static string GetWeaponQuailtyColorTag(int quality)
    {
        // Qualities 0 to 4, 10 and 11 each have their own tag colour. Any other value, including 5
        // to 9 and negatives, falls to the default, which is the same white as quality 0.
        switch (quality)
        {
            case 0:
                // 白色
                return UIUtility.GetTextColorTag(1f, 1f, 1f, 1f);

            case 1:
                // 绿色
                return UIUtility.GetTextColorTag(0.72156864f, 1f, 0f, 1f);
     
            case 2:
                // 蓝色
                return UIUtility.GetTextColorTag(0.38039216f, 0.8941177f, 1f, 1f);

            case 3:   
                // 紫色
                return UIUtility.GetTextColorTag(0.8f, 0.5058824f, 1f, 1f);
                
            case 4:
                // 黄色
                return UIUtility.GetTextColorTag(1f, 0.81960785f, 0f, 1f);
             
            // Cases 11 and 10 come after 4 in the listing, but each case returns, so their order
            // has no effect.
            case 11:
                return UIUtility.GetTextColorTag(1f, 0f, 0.06666667f, 1f);

            case 10:
                return UIUtility.GetTextColorTag(0.5058824f, 1f, 0.3090909f, 1f);
                
            default:
                return UIUtility.GetTextColorTag(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// 获得进位取整的武器属性，用于显示。
    /// </summary>
    public static int GetAttributeDisplayNumber(WeldaNix.ClientClass.WeaponAttribute attribute)
    {
        // Values below 1 are raised to 1, so a zero or negative attribute still shows 1. The int
        // cast then truncates toward zero: 0.4 gives 1 and 7.8 gives 7.
        return (int)Math.Max(attribute.DisplayValue, 1.0f);
    }

    /// <summary>
    /// 获得属性的显示字符串
    /// </summary>
    public static string GetAttributeString(WeldaNix.ClientClass.WeaponAttribute attribute)
    {
        // Goes through GetAttributeDisplayNumber so the shown text and any change computed from it
        // agree.
        return GetAttributeDisplayNumber(attribute).ToString();
    }

    /// <summary>
    /// 获得属性升级的改变值
    /// </summary>
    public static string GetAttributeChangingString(WeldaNix.ClientClass.WeaponAttribute attribute, WeldaNix.ClientClass.WeaponAttribute oldAttribute)
    {
        // The difference is taken between display numbers, not raw values. Changes hidden by
        // truncation or by the floor of 1 therefore show as no change; 7.2 to 7.9 gives 0.
        int diff = GetAttributeDisplayNumber(attribute) - GetAttributeDisplayNumber(oldAttribute);
        if (diff == 0)
        {
            // Equal display numbers give an empty string, so the caller shows nothing.
            return string.Empty;
        }
        else
        {
            // Any nonzero diff gets the addColor tag. A negative diff prints its own minus sign,
            // for example "-3", while a positive one has no plus sign.
            return UIUtility.GetTextColorTag(addColor) + diff;
        }
    }

    /// <summary>
    /// 获取武器品质等级的字符串。
    /// </summary>
    public static string GetWeaponQualityString(int quailityType, int qualityLevel)
    {
        // The colour comes from the quality type and the text from the level. A level outside 0 to
        // 8 gives the tag with no name after it.
        return GetWeaponQuailtyColorTag(quailityType) + GetNameByQualityLevel(qualityLevel);
    }

    //换算时间 64位int转化成DataTime格式
    public static DateTime ToUTCDateTime(long time)
    {
        // time is read as milliseconds since the Unix epoch in UTC, and the result has Kind Utc.
        DateTime dtStart =new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // AddMilliseconds throws ArgumentOutOfRangeException when the result falls outside the
        // range DateTime can hold, for example for a very large or very negative time.
        DateTime toNow = dtStart.AddMilliseconds(time);

        return toNow;
    }

    //时间转化成本地时间
    public static DateTime ToLocalDataTime(long time)
    {
        // Same epoch conversion as ToUTCDateTime, after which ToLocalTime shifts the result into
        // the device's time zone.
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(time).ToLocalTime();
    }

    //DateTime转换为int64时间
    public static long DateTimeToInt64(DateTime dateTime)
    {
        // Passing the Gregorian calendar gives the same instant as the plain constructor used in
        // ToUTCDateTime.
        DateTime dtStart =new DateTime(1970, 1, 1, 0, 0, 0,0, new System.Globalization.GregorianCalendar(), DateTimeKind.Utc);;
        // Ticks are 100 ns each, so dividing by 10000 gives milliseconds, and for a UTC DateTime
        // this undoes ToUTCDateTime. Only Ticks are read, so the Kind of dateTime is not
        // consulted, and integer division drops any sub-millisecond part.
        return (dateTime.Ticks - dtStart.Ticks) / 10000;//除10000调整为13位
    }

    //策划那边给的本地名字
    public static string GetNameByQualityLevel(int qualityLevel)
    {
        // Levels 0 to 8 map to keys in the strBlkWeaponConfig block. Any other level returns an
        // empty string without a lookup.
        switch (qualityLevel)
        {
            case 0: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Common");
            case 1: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Good");
            case 2: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Rare");
            case 3: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Epic");
            case 4: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Epic2");
            case 5: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Epic3");

            case 6: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Epic4");

            case 7: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Epic5");
		
            // Level 8 is the last named level; 9 and above fall to the default.
            case 8: return ClientServerCommon.ConfigDatabase.stringsConfig.GetString(
                              GameDefines.strBlkWeaponConfig, "WeaponConfig_Text_Limited");
            default: return string.Empty;
        }
    }

    //输入一个字符串是一个16进制的字符串
    public static string GetMd5Hash(string input)
    {
        // Hashes the UTF-8 bytes of input. MD5 always gives 16 bytes, so the result is 32
        // lower-case hex characters. A null input makes GetBytes throw ArgumentNullException.
        System.Security.Cryptography.MD5 md5Hash = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] data = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
        System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
        for (int i = 0; i < data.Length; i++)
        {
            // x2 pads each byte to two lower-case hex digits, so byte 5 becomes "05" and the
            // output length stays fixed.
            sBuilder.Append(data[i].ToString("x2"));
        }
        return sBuilder.ToString();
    }
#endregion
}
