/*
 * Runs a dialog that rolls random changes to the player's heavy, light and remote weapon
 * proficiency, previews them and then keeps or discards them. ShowTrainningDialog fills in the
 * avatar details, the three exp bars and a scroll list of the training settings that the player's
 * VIP level allows. Each list item joins the trainingTypeHandler multicast, so choosing one
 * updates every item. A roll deducts the cost of the selected setting, clamps the random deltas to
 * the level limits, shows them and sends a request with false. Save writes those same deltas into
 * the cached player and sends them with true; cancel only clears the preview.
 */
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using System;
using WeldaNix.ClientClass;

public class UIDlgSelfTraining : UIModule
{
    public UIElemAvatarIcon avatarIcon;
    public SpriteText txLevel;
    public SpriteText txName;
    public UIButton btnOK;
    public UIButton btnTraining;
    public UIButton btnCancel;
    public UIScrollList scrollList;
    public GameObjectPool trainingItemPool;
    /// <summary>
    /// Index 0 shows heavy, 1 light and 2 remote proficiency, the same order used by expBarList and
    /// additionValueList.
    /// </summary>
    public SpriteText[] proficientValues;
    public List<UIElemExpBar> expBarList;
    private OnSetTrainingDone trainingTypeHandler;
    /// <summary>
    /// Deltas from the last roll, already clamped, in heavy, light, remote order; save reads them,
    /// so a save before any roll has no list to read.
    /// </summary>
    private List<int> additionValueList;
    /// <summary>
    /// Training type captured at roll time so the save request reports the type that was rolled,
    /// even if another type is selected afterwards.
    /// </summary>
    private int rolledTrainingType;
    /// <summary>
    /// Currently selected growth setting; both the cost and the random generation of the next roll
    /// come from it.
    /// </summary>
    private CharacterGrowthConfig.EquipmentProficientGrowth currencyTypeSetting;

    /// <summary>
    /// The buttons invoke these handlers by the method name strings, so renaming a handler means
    /// updating its string here.
    /// </summary>
    public override bool Initialize()
    {
        this.btnOK.methodToInvoke = "OnClickSave";
        this.btnOK.scriptWithMethodToInvoke = this;
        this.btnCancel.methodToInvoke = "OnClickCancel";
        this.btnCancel.scriptWithMethodToInvoke = this;
        this.btnTraining.methodToInvoke = "OnClickTrainingBtn";
        this.btnTraining.scriptWithMethodToInvoke = this;
        return base.Initialize();
    }

    public override void Hide()
    {
        // ShowTrainningDialog adds handlers with +=, so clearing here keeps a reopened dialog from
        // notifying items left over from the previous showing.
        this.trainingTypeHandler = null;
        this.scrollList.ClearList(false);
        base.Hide();
    }

    public void ShowTrainningDialog()
    {
        base.Show();
        this.avatarIcon.SetData(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
        this.txLevel.Text = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level.ToString();
        this.txName.Text = PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
        //role info
        AvatarProperty avatarProperty = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty;
        // The label shows base plus trained proficiency, while the bars below show only the
        // trained part against the level limit.
        this.proficientValues[0].Text = (avatarProperty.BaseHeavyWeaponProficient + avatarProperty.HeavyWeaponProficient).ToString();
        this.proficientValues[1].Text = (avatarProperty.BaseLightWeaponProficient + avatarProperty.LightWeaponProficient).ToString();
        this.proficientValues[2].Text = (avatarProperty.BaseRemoteWeaponProficient + avatarProperty.RemoteWeaponProficient).ToString();
        //exp bar
        this.expBarList[0].InitialData(avatarProperty.HeavyWeaponProficient, ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Bludgeoning, 0);
        this.expBarList[1].InitialData(avatarProperty.LightWeaponProficient, ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Slashing, 0);
        this.expBarList[2].InitialData(avatarProperty.RemoteWeaponProficient, ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Piercing, 0);

        // i is the config index, not the list position, so a setting skipped for VIP level keeps
        // its own index as TrainingDataIdx.
        for (int i = 0; i < ConfigDatabase.characterGrowthConfig.GetEquipmentProficientGrowthCount(); i++)
        {
            CharacterGrowthConfig.EquipmentProficientGrowth setting = ConfigDatabase.characterGrowthConfig.GetEquipmentProficientGrowth(i);
            if (setting.VIPLevel > PlayerCache.Inst.MyPlayer.AvatarData.Vip)
            {
                continue;
            }
            GameObject btMode = this.trainingItemPool.AllocateItem();
            UIElemArenaGroupItem script = btMode.GetComponent<UIElemArenaGroupItem>();
            script.SetTrainingData(setting, i, this,"OnClickTypeBtn");
            // Every shown item subscribes, so one handler call with a setting name reaches all
            // items at once.
            this.trainingTypeHandler += new OnSetTrainingDone(script.OnSetTrainingDone);
            script.OnSetTrainingDone("Common");
            this.scrollList.AddItem(btMode);
        }
        this.btnTraining.Data = 0;
        // The default selection is config entry 0, and the handler call below marks it in every
        // item.
        this.currencyTypeSetting = ConfigDatabase.characterGrowthConfig.GetEquipmentProficientGrowth(0);
        this.trainingTypeHandler(this.currencyTypeSetting.Name);
        //UIelem
        this.btnOK.Hide(true);
        this.btnCancel.Hide(true);
        this.btnTraining.Hide(false);
        this.btnTraining.Data = 0;

    }

    /// <summary>
    /// A non-null list must hold at least expBarList.Count entries, since it is indexed by bar
    /// position; null clears the delta text. The bars are then redrawn from the cached properties,
    /// which change only on save, so a preview shows pre-roll bars beside the coloured deltas.
    /// </summary>
    public void RefreshExpData(List<int> additionValueList)
    {
        if (null != additionValueList)
        {
            for (int i = 0; i < expBarList.Count; ++i)
            {
                expBarList[i].additionValue.Text = GetAdditionValueString(additionValueList[i]);
            }
        }
        else
        {
            for (int i = 0; i < expBarList.Count; ++i)
            {
                expBarList[i].additionValue.Text = string.Empty;
            }
        }
        AvatarProperty avatarProperty = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty;
        //Role Info
        this.proficientValues[0].Text = (avatarProperty.BaseHeavyWeaponProficient + avatarProperty.HeavyWeaponProficient).ToString();
        this.proficientValues[1].Text = (avatarProperty.BaseLightWeaponProficient + avatarProperty.LightWeaponProficient).ToString();
        this.proficientValues[2].Text = (avatarProperty.BaseRemoteWeaponProficient + avatarProperty.RemoteWeaponProficient).ToString();
        //expbar
        this.expBarList[0].SetData(avatarProperty.HeavyWeaponProficient, ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Bludgeoning);
        this.expBarList[1].SetData(avatarProperty.LightWeaponProficient, ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Slashing);
        this.expBarList[2].SetData(avatarProperty.RemoteWeaponProficient, ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Piercing);
    }

    /// <summary>
    /// The colour tag is placed before the number. Zero counts as positive: 7 gives the green tag
    /// and "+7", 0 gives "+0", and -3 gives the orange tag and "-3", with the minus sign coming
    /// from the number itself.
    /// </summary>
    private string GetAdditionValueString(int additionValue)
    {
        //采用先设定好颜色再增加的方式，避免标签冲突
        string strNegativeColor = UIUtility.GetTextColorTag(new Color(255.0f / 255.0f, 120.0f / 255.0f, 0.0f / 255.0f, 1.0f));
        string strPositiveColor = UIUtility.GetTextColorTag(new Color(41.0f / 255.0f, 255.0f / 255.0f, 0.0f / 255.0f, 1.0f));
        if (additionValue >= 0)
        {
            return string.Format("{1}+{0}", additionValue, strPositiveColor);
        }
        else
        {
            return string.Format("{1}{0}", additionValue, strNegativeColor);
        }
    }

    /// <summary>
    /// Expects btn.Data to hold the item's UIElemArenaGroupItem; its index goes to btnTraining.Data
    /// for the next roll request.
    /// </summary>
    private void OnClickTypeBtn(UIButton btn)
    {
        UIElemArenaGroupItem script = btn.Data as UIElemArenaGroupItem;
        this.btnTraining.Data = script.TrainingDataIdx;
        this.currencyTypeSetting = script.trainingData;
        this.trainingTypeHandler(script.trainingData.Name);
    }

    private void OnClickTrainingBtn(UIButton btn)
    {
        CharacterGrowthConfig.EquipmentProficientGrowth trainingSetting = this.currencyTypeSetting;
        // If the deduction returns false, the roll stops here, with no deltas generated and no
        // request sent. The cost depends on the avatar's current level.
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(trainingSetting.CurrencyType,
            trainingSetting.GetCostCountByLevel(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level)))
        {
            return;
        }
        // Generation is given the current trained values, not base plus trained.
        this.additionValueList = CommonAlgorithm.GenerateRandomTrainingList(trainingSetting, PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.HeavyWeaponProficient,
            PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.LightWeaponProficient, PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.RemoteWeaponProficient);
        // Clamping runs before the preview and the request, so both show the adjusted deltas.
        ResetAdditionValueList(this.additionValueList);
        //更新数据
        this.RefreshExpData(this.additionValueList);
        //更新UI
        this.btnOK.Hide(false);
        this.btnCancel.Hide(false);
        this.btnTraining.Hide(true);

        List<DeltaValue> deltaValueList = new List<DeltaValue>();
        deltaValueList.Add(new DeltaValue((int)AvatarPropertyType.HeavyWeaponProficient, this.additionValueList[0]));
        deltaValueList.Add(new DeltaValue((int)AvatarPropertyType.LightWeaponProficient, this.additionValueList[1]));
        deltaValueList.Add(new DeltaValue((int)AvatarPropertyType.RemoteWeaponProficient, this.additionValueList[2]));

        // btnTraining.Data holds the config index of the selected setting.
        int trainingType = (int)this.btnTraining.Data;
        this.rolledTrainingType = trainingType;
        RequestMgr.Inst.Request(new TrainPlayerPropertyRequest(trainingType, false, deltaValueList));
    }

    /// <summary>
    /// Trims each delta so the current value plus the delta stays within 0 and the level limit. For
    /// example, with a current value of 90, a limit of 100 and a delta of +15, the delta becomes
    /// 10; with a current value of 5 and a delta of -8, it becomes -5. The list is changed in
    /// place.
    /// </summary>
    private void ResetAdditionValueList(List<int> additionValueList)
    {
        var curValue = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.HeavyWeaponProficient;
        //重置
        if (curValue + additionValueList[0] > ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Bludgeoning)
        {
            //max
            additionValueList[0] = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Bludgeoning - curValue;
        }
        else if (curValue + additionValueList[0] < 0)
        {
            //min
            additionValueList[0] = 0 - curValue;
        }

        curValue = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.LightWeaponProficient;
        //重置
        if (curValue + additionValueList[1] > ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Slashing)
        {
            //max
            additionValueList[1] = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Slashing - curValue;
        }
        else if (curValue + additionValueList[1] < 0)
        {
            //min
            additionValueList[1] = 0 - curValue;
        }

        curValue = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.RemoteWeaponProficient;
        //重置
        if (curValue + additionValueList[2] > ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Piercing)
        {
            //max
            additionValueList[2] = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Piercing - curValue;
        }
        else if (curValue + additionValueList[2] < 0)
        {
            //min
            additionValueList[2] = 0 - curValue;
        }
    }

    /// <summary>
    /// Returns true when any entry of the field additionValueList is below zero, and false when all
    /// are zero or positive.
    /// </summary>
    private bool HasReducedAddionValue(List<int> additonValueList)
    {
        foreach (var item in additionValueList)
        {
            if (item < 0)
            {
                return true;
            }
        }
        return false;
    }


    private void OnClickSave(UIButton btn)
    {
        DoSaveAction(true);
    }

    private void DoSaveAction(bool isSave)
    {
        // The save path applies the deltas to the cached properties. A sum that reaches or passes
        // the limit is set to exactly the limit, and other sums add the delta. There is no floor
        // at 0 here, so negative deltas depend on ResetAdditionValueList having run.
        if (isSave)
        {
            //如果状态为修正，则保存，否则退出
            var curValue = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.HeavyWeaponProficient;
            if (curValue + additionValueList[0] >= ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Bludgeoning)
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.HeavyWeaponProficient = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Bludgeoning;
            }
            else
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.HeavyWeaponProficient += additionValueList[0];
            }

            curValue = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.LightWeaponProficient;
            if (curValue + additionValueList[1] >= ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Slashing)
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.LightWeaponProficient = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Slashing;
            }
            else
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.LightWeaponProficient += additionValueList[1];
            }

            curValue = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.RemoteWeaponProficient;
            if (curValue + additionValueList[2] >= ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Piercing)
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.RemoteWeaponProficient = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ProficientLimit.Piercing;
            }
            else
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty.RemoteWeaponProficient += additionValueList[2];
            }

            // Attributes are recalculated after all three changes so that derived values and the
            // profile dialog refresh reflect the new proficiencies.
            PlayerCache.CalculateAttributes(PlayerCache.Inst.MyPlayer.AvatarData);
            //更新数据
            this.RefreshExpData(null);
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile_Info>().RefreshData(PlayerCache.Inst.MyPlayer.AccountID);
            //更新UI
            this.btnOK.Hide(true);
            this.btnCancel.Hide(true);
            this.btnTraining.Hide(false);

            // The same clamped deltas as the roll request are sent, now with true and the type
            // recorded at roll time.
            List<DeltaValue> deltaValueList = new List<DeltaValue>();
            deltaValueList.Add(new DeltaValue((int)AvatarPropertyType.HeavyWeaponProficient, this.additionValueList[0]));
            deltaValueList.Add(new DeltaValue((int)AvatarPropertyType.LightWeaponProficient, this.additionValueList[1]));
            deltaValueList.Add(new DeltaValue((int)AvatarPropertyType.RemoteWeaponProficient, this.additionValueList[2]));

            int trainingType = this.rolledTrainingType;
            RequestMgr.Inst.Request(new TrainPlayerPropertyRequest(trainingType, true, deltaValueList));
        }
        else
        {
            //显示UI
            this.btnOK.Hide(true);
            this.btnCancel.Hide(true);
            this.btnTraining.Hide(false);
            //数据回滚
            this.RefreshExpData(null);
        }

    }

    /// <summary>
    /// Has an object-parameter callback shape; the data is ignored and a save is always performed.
    /// </summary>
    private void DoSaveCb(object data)
    {
        DoSaveAction(true);
    }

    private void OnClickCancel(UIButton btn)
    {
        DoSaveAction(false);
    }

    /// <summary>
    /// Shows the help tip named by the text key, closed by tapping.
    /// </summary>
    private void OnHelp(UIButton btn)
    {
        UITipHelp.ShowData showData = new UITipHelp.ShowData();
        showData.tipText = "UI_SellTraining_HelpTip";
        showData.isScreenBtnHide = false;
        showData.tapClose = true;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UITipHelp>().ShowTip(showData);
    }

    private void OnClose(UIButton btn)
    {
        // Goes through Hide, which also clears the handler and the scroll list.
        Hide();
    }

    public delegate void OnSetTrainingDone(string typeName);

    /// <summary>
    /// Serializable, so the exp bars in expBarList can be filled in the Unity inspector.
    /// </summary>
    [System.Serializable]
    public class UIElemExpBar
    {
        public UIProgressBar baseBar;
        public SpriteText additionValue;
        private int currentValue;
        private int maxValue;

        /// <summary>
        /// The bar text reads "current/max", and the fill is their ratio: 30 and 120 give 0.25. A
        /// nonzero addition is shown as a plain number without colour.
        /// </summary>
        public void InitialData(int currentValue, int maxValue, int additionValue)
        {
            if (additionValue != 0)
            {
                this.additionValue.Text = additionValue.ToString();
            }
            else
            {
                this.additionValue.Text = string.Empty;
            }
            this.baseBar.Text = string.Format("{0}/{1}", currentValue, maxValue);
            this.baseBar.Value = (float)currentValue / (float)maxValue;
        }

        /// <summary>
        /// Updates only the bar and leaves the addition text as it was; RefreshExpData sets that
        /// text first.
        /// </summary>
        public void SetData(int currentValue, int maxValue)
        {
            this.baseBar.Text = string.Format("{0}/{1}", currentValue, maxValue);
            this.baseBar.Value = (float)currentValue / (float)maxValue;
        }
    }
}
