/*
 * Holds the top-of-screen info for the two battle sides. Each side is a PlayerUI that owns a
 * portrait, name label, life bar and row of weapon icons. The outer methods pick the left or right
 * PlayerUI by a bool and forward the call. Initialize runs SetData on both sides, which fetches
 * the portrait, life bar and icon components and wires icon clicks to OnIconClick. Weapon
 * highlighting goes through a multicast delegate that SetData fills with each icon's
 * ShowWeaponFrame.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using System;
using System.Collections.Generic;
using UnityEngine;

using ClientServerCommon;
/// <summary>
/// Description: 战斗画面的头顶栏信息 类.<br/>
/// </summary>
public class UIPnlBattleBar : UIModule
{
    //类成员
    public PlayerUI leftPlayerUI;
    public PlayerUI rightPlayerUI;

    //组件
    public GameObject LeftParent;    //头顶信息左容器
    public GameObject rightParent;   //头顶信息右容器
    public GameObject skillPos;      //必杀技显示位置

    #region GENERIC

    override public bool Initialize()
    {
        if (!base.Initialize())
            return false;
        leftPlayerUI.SetData(LeftParent, this, "OnIconClick");
        rightPlayerUI.SetData(rightParent, this, "OnIconClick");
        return true;
    }

    /// <summary>
    /// Invokes the side's delegate, so every weapon icon on that side gets the same weapon id. The
    /// left side uses handlerLeft and the right side uses handlerRight.
    /// </summary>
    public void ShowWeaponFrame(bool left, Guid weaponID)
    {
        if (left)
        {
            leftPlayerUI.handlerLeft(weaponID);
        }
        else
        {
            rightPlayerUI.handlerRight(weaponID);
        }
    }
    #endregion

    #region 外部调用

    /// <summary>
    /// 设置生命条
    /// </summary>
    public void SetLifeBar(bool isLeft, float v)
    {
        if (isLeft)
        {
            leftPlayerUI.SetLifeBar(v);
        }
        else
        {
            rightPlayerUI.SetLifeBar(v);
        }
    }

    public void SetIcon(bool isLeft, SocialUnit socialUnity)
    {
        if (isLeft)
        {
            leftPlayerUI.SetPortrait(socialUnity);
        }
        else
        {
            rightPlayerUI.SetPortrait(socialUnity);
        }
    }

    public void SetName(bool isLeft, string name)
    {
        if (isLeft)
        {
            leftPlayerUI.SetName(name);
        }
        else
        {
            rightPlayerUI.SetName(name);
        }
    }

    public void SetWpnIcn(bool isLeft, List<Weapon> wpnList)
    {
        UIMainMenuTemplate mainUITemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        if (isLeft)
        {
            leftPlayerUI.SetWeapon(wpnList, mainUITemplate.QualityTemplate);
        }
        else
        {
            rightPlayerUI.SetWeapon(wpnList, mainUITemplate.QualityTemplate);
        }
    }

    /// <summary>
    /// btn.Data is the icon set up through wpnIcon.Initialize. A slot with no equipment opens no
    /// dialog.
    /// </summary>
    public void OnIconClick(UIButton btn)
    {
        UIElemWeaponBattleIcon equipWeaponIcon = btn.Data as UIElemWeaponBattleIcon;
        if (equipWeaponIcon.Equipment != null)
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(equipWeaponIcon.Equipment, true);
    }
    #endregion

    #region PlayerUI类
    [System.Serializable]
    public class PlayerUI
    {
        //普通成员
        protected int playerID;                      //角色ID
        protected List<UIElemWeaponBattleIcon> wpnIconList = new List<UIElemWeaponBattleIcon>();    //武器容器列表

        //组件
        public GameObject parent;                    //显示父容器
        public SpriteText nameUI;                    //显示人名文字
        public UnityEngine.GameObject[] wpnIconBorders;    //用于存储玩家头像所持兵器图标的容器
        public UnityEngine.GameObject portraitIconObj;     //头像外框
        public UnityEngine.GameObject lifeBarObj;          //生命条
        protected UIElemAvatarIcon portrait;         //玩家头像
        protected LifeBar lifeBar;                   //生命条
        public ShowIconFrameHandler handlerLeft;     //当点击攻击的时候通知容器高亮显示攻击类型
        public ShowIconFrameHandler handlerRight;

        #region GENERIC

        /// <summary>
        /// The parent's name alone decides which delegate the icons join: exactly LeftParent fills
        /// handlerLeft, exactly RightParent fills handlerRight, and any other name fills neither.
        /// Each call appends the icons and their subscriptions again.
        /// </summary>
        public void SetData(GameObject parent, MonoBehaviour scripWithMethod, string method)
        {
            this.parent = parent;
            portrait = portraitIconObj.GetComponent<UIElemAvatarIcon>();
            lifeBar = lifeBarObj.GetComponent<LifeBar>();
            foreach (var wpnIconBorder in wpnIconBorders)
            {
                UIElemWeaponBattleIcon wpnIcon = wpnIconBorder.GetComponent<UIElemWeaponBattleIcon>();
                wpnIcon.Initialize(scripWithMethod, method);
                wpnIconList.Add(wpnIcon);
            }
            //将左右两组的武器显示方法添加到通知者中，当按钮被点击的时候，就可以统一执行通知者的方法
            foreach (var wpnIcon in wpnIconList)
            {
                if (parent.name.Equals("LeftParent"))
                {
                    handlerLeft += wpnIcon.ShowWeaponFrame;
                }
                else if (parent.name.Equals("RightParent"))
                {
                    handlerRight += wpnIcon.ShowWeaponFrame;
                }
            }
        }
        #endregion

        #region 外部调用
        public void SetPlayerID(int playerID)
        {
            this.playerID = playerID;
        }

        /// <summary>
        /// SetActiveRecursively turns the whole parent container and its children on or off.
        /// </summary>
        public void Show(bool tf)
        {
            parent.SetActiveRecursively(tf);
        }

        public void SetName(string name)
        {
            nameUI.Text = name;
        }

        public void SetPortrait(SocialUnit socialUnity)
        {
            portrait.SetData(socialUnity);
        }

        /// <summary>
        /// Fills the icon slots in order with weapons whose config has EquipmentType 1, skipping
        /// weapons with no config or another type. Because j is shared across slots, no weapon is
        /// used twice, and any slots left over get null. With three slots and weapons A (type 1), B
        /// (type 2) and C (type 1), the slots get A, C and null.
        /// </summary>
        public void SetWeapon(List<Weapon> wpnList, UIElemQualityTemplate qualityTemplate)
        {
            int i = 0; // 初始化指向显示 
            int j = 0;
            for (; i < wpnIconList.Count; i++)
            {
                Weapon updateData = null;
                for (; j < wpnList.Count; j++)
                {
                    var cfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(wpnList[j].WeaponID);
                    if (cfg == null || cfg.EquipmentType != 1)
                        continue;
                    updateData = wpnList[j];
                    // The break skips the loop's own increment, so j is advanced here to resume
                    // after the chosen weapon.
                    j++;
                    break;
                }

                wpnIconList[i].SetData(updateData, qualityTemplate);
            }
        }

        public void SetLifeBar(float v)
        {
            lifeBar.Value = v;
        }
        #endregion

        /// <summary>
        /// Signature shared by handlerLeft, handlerRight and each icon's ShowWeaponFrame.
        /// </summary>
        public delegate void ShowIconFrameHandler(Guid weaponID);
    }
    #endregion
}
