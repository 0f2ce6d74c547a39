/*
 * Shows one dungeon's levels as a row of UIPassInfo slots, each set from the dungeon config and
 * the player's cached progress. ShowPassMap stores the dungeon ID, sets the title and reset
 * button, and fills slot n with level n and a display number counted up from GetTotalLevel's
 * result. OnResetSuccessCb repeats that fill after a reset. Each slot is enabled up to one past
 * the cleared levels, and only the next playable level carries the dungeon ID in Data, so
 * OnClickPassItem starts combat from that slot alone. The back button reopens the dungeon map at
 * the dungeon's zone.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// 地图副本界面Dialog的基类
/// </summary>
public class UIPnlPassMap : UIModule
{
    public SpriteText txDungeonName; // the name of the dungeon
    public List<UIPassInfo> passObj; // the object of the information of passing
    public UIButton resetButton; 
    public UIButton backButton;

    /// <summary>
    /// Set by ShowPassMap and read by the reset callback and the back button, so those need
    /// ShowPassMap to have run first.
    /// </summary>
    private int dugeonID;                 // 当前地图副本ID

    [Serializable]
    public class UIPassInfo
    {
        private int monsterType;         //怪物根据类型
        private int passState;              //副本闯关情况
        private int npcID;              //副本怪物ID
        public UnityEngine.GameObject parent; //含动画的父物体
        public UIButton passBg;   //副本背景
        public SpriteText txPassName; //副本名字
        public SpriteText passIndexText; //副本标志
        public UIPassInfo()
        { }
        /// <summary>
        /// index is 1-based and selects LevelList[index - 1]; passIndex is only shown as text.
        /// </summary>
        public void SetData(int index, int passIndex, int dungeonID, UnityEngine.MonoBehaviour script, string method)
        {
            ClientServerCommon.DungeonConfig.InstanceSet.Instance instance = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dungeonID);

            // CurrLevelIndex from the cached Dungeon decides which of the four states below this
            // slot gets.
            WeldaNix.ClientClass.Dungeon dg = PlayerCache.Inst.GetDungeonByID(dungeonID); //通过ID获得Dungeon信息
            monsterType = instance.LevelList[index - 1].NPCType; //怪物类型(野怪，BOSS等)
            npcID = instance.LevelList[index - 1].NPCID;            
            // 修改副本名称(这里从配置文件中查询对应的名称)
            if(ClientServerCommon.ConfigDatabase.npcConfig != null)
            {
                // If the npc config or the npc is missing, the slot keeps whatever name text it
                // already had.
                ClientServerCommon.NpcConfig.Npc npc = ClientServerCommon.ConfigDatabase.npcConfig.GetNpcByID(npcID);
                if(npc != null)
                {
                    txPassName.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("NPC", npc.Name);			// 战斗每一关的 怪物名称
                }
            }

            // Stopping first resets the animation, so only the next playable level starts it again
            // below.
            StopPlayEffect(parent);                                                 //没有闯关情况的副本显示
            passBg.scriptWithMethodToInvoke = script;
            passBg.methodToInvoke = method;

            // With nothing cleared, level 1 is playable; this gives the same result the index ==
            // CurrLevelIndex + 1 branch would give.
            if (dg.CurrLevelIndex == 0 && index == 1)
            {
                passBg.controlIsEnabled = true;
                passBg.Data = dungeonID;
                PlayerEffect(parent);
            }
            else if (index <= dg.CurrLevelIndex)                                     //可以进入副本并且有闯关记录进入
            {
                passBg.controlIsEnabled = true;
                // Take CurrLevelIndex 3: levels 1 to 3 land here, clickable with null Data, so
                // OnClickPassItem ignores them. Level 4 gets the ID and the animation, and levels
                // 5 and up are disabled.
                passBg.Data = null;
            }
            else if (index == dg.CurrLevelIndex + 1)                    //可以进入副本但没有闯关情况的副本显示
            {
                passBg.controlIsEnabled = true;
                passBg.Data = dungeonID;
                PlayerEffect(parent);
            }
            else                                                                     //不可进入的副本不可被点击
            {
                passBg.controlIsEnabled = false;
                passBg.Data = null;
            }

            passIndexText.Text = passIndex.ToString(); //副本标志
        }
        /// <summary>
        /// Plays the legacy animation component on the slot's parent object.
        /// </summary>
        void PlayerEffect(UnityEngine.GameObject obj)                     //播放动画
        {
            obj.animation.Play();
        }
        void StopPlayEffect(UnityEngine.GameObject obj)                 //停止播放动画
        {
            obj.animation.Stop();
        }
        public int MonsterType
        {
            get
            {
                return monsterType;
            }
        }
        public int PassState
        {
            get
            {
                return passState;
            }
            set
            {
                passState = value;
            }
        }
        public int NpcID
        {
            get { return npcID; }
            set { npcID = value; }
        }
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;

        return true;
    }


    /// <summary>
    /// 设置关数显示
    /// </summary>
    /// <param name="cityID"></param>
    /// <returns></returns>
    public bool ShowPassMap(int cityID)
    {
        // Show runs before the ID is stored, so anything Show triggers still sees the previous
        // dugeonID.
        Show();
        dugeonID = cityID;                     //储存这个副本ID用于重置用,在Enter时很多信息都是通过副本ID从服务器传送过来，这里传副本ID是为了通过ID来重置当前副本
        // The reset button carries the ID that OnClickResetItem unboxes.
        resetButton.Data = cityID;

        // 设置副本名称
        ClientServerCommon.DungeonConfig.DungeonNameSet.DungeonName dungeonName = ClientServerCommon.ConfigDatabase.dungeonConfig.DungeonNameSetProp.GetDungeonNameByID (cityID);		
		 txDungeonName.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Dungeon", dungeonName.Name);		// 副本名称

        //得到总的副本信息
        int startID = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetTotalLevel(dugeonID, (int)ClientServerCommon.DungeonConfig.DungeonLevel_DifficultLevel.Normal);		// 得到 副本 列表

        // startID begins at GetTotalLevel's result and rises by one per slot; a start of 10 with
        // three slots labels them 10, 11 and 12.
        for (int ind = 1; ind <= passObj.Count; ++ind)
        {
            passObj[ind - 1].SetData(ind, startID, cityID, this, "OnClickPassItem");
            ++startID;
        }

        return true;
    }

    public override void Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// 挑战地图副本
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickPassItem(UIButton btn)
    {
        // Null Data marks cleared or locked levels; only the next playable level carries the ID.
        if (btn.Data != null)
        {
            int cityID = (int)btn.Data;

            // Records this panel and dungeon as the main menu default before the combat request is
            // sent.
            PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(ClientServerCommon._UIType.UIPnlPassMap, cityID);
            RequestMgr.Inst.Request(new CombatRequest((int)btn.Data, _CombatType.COMBAT_WITH_DUNGEON_MONSTER));         //进入副本首先想服务器通信，再通过服务器发送的ID信息决定调用的方法
        }
    }

    /// <summary>
    /// 重置副本
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickResetItem(UIButton btn)
    {
        // OnResetSuccessCb is handed over so the slots are filled again after a reset succeeds.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgDungeon>().ShowResetDungeonDlg((int)btn.Data, OnResetSuccessCb);
    }

    /// <summary>
    /// 完全重置副本成功时收到通知，重现显示副本信息
    /// </summary>
    /// <param name="data"></param>
    private void OnResetSuccessCb(object data)
    {
        // Uses the stored dugeonID rather than the callback's data, repeating the same fill as
        // ShowPassMap.
        int startID = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetTotalLevel(dugeonID, (int)ClientServerCommon.DungeonConfig.DungeonLevel_DifficultLevel.Normal);
        for (int ind = 1; ind <= passObj.Count; ++ind)
        {
            passObj[ind - 1].SetData(ind, startID, dugeonID, this, "OnClickPassItem");
            ++startID;
        }
    }

    /// <summary>
    /// 返回世界界面
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickBackItem(UIButton btn)
    {
        Hide();

        // The instance config supplies the zone and hero flag that the dungeon map uses to open at
        // this dungeon.
        ClientServerCommon.DungeonConfig.InstanceSet.Instance obj = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dugeonID);

        UIPnlDungeonMap pnl = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlDungeonMap>();
        pnl.SetDefaultZoneID(obj.ZoneID);
        pnl.SetIsHero(obj.IsHero);
        pnl.Show();
    }
}
