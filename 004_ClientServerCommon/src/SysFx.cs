/*
 * Runs the game's shared presentation effects: floating combat and reward labels, dropped items
 * the player can pick up, sound and music playback, temporary time scaling and particle effects.
 * Initialize must run first. It builds the animation-curve helper, creates the persistent "Sound"
 * and "Music" holder objects, precomputes drop slots along the bottom of the UI camera and
 * registers volume callbacks with SysPrefs. Most pop methods go through PopUIObj, which
 * instantiates a UI prefab under the UI effects root and maps a world or UI position onto it. Per
 * frame, OnUpdate restores the time scale after its real-time deadline and hides the weapon
 * upgrade panel when its countdown ends.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using ClientServerCommon;

public class SysFx : SysModule {
    public SysFx() {}
    /// <summary>
    /// Receives the picked item together with the opaque user data stored by SetPickObjectCb.
    /// </summary>
    public delegate void PickObjectCb(PickableObject pickedObject, object usd); 
    /// <summary>
    /// When OnUpdate hides the weapon upgrade panel after its timer expires, it invokes this with
    /// 0.
    /// </summary>
    public delegate void PopObjCb(object data);

    /// <summary>
    /// Calls GetSysModule for SysUIEnv's UI camera (through CalCoinPosList) and for SysPrefs, so
    /// both must already be available when this runs.
    /// </summary>
    public override bool Initialize() {
        anmCrvObj = ResWrapper.NewGameObject(GameDefines.anmCrvObj);
        anmCrvObj.name = System.IO.Path.GetFileName(GameDefines.anmCrvObj);
        // The loaded curve object is kept inactive, and its AnimCurve component is reached through
        // AnmCrv to build clips for other objects.
        anmCrvObj.active = false;
        anmCrv = anmCrvObj.GetComponent<AnimCurve>();
        // These objects survive scene loads, which is why Dispose destroys them explicitly.
        UnityEngine.Object.DontDestroyOnLoad(anmCrvObj);

        sndObj = new UnityEngine.GameObject("Sound");
        mscObj = new UnityEngine.GameObject("Music");
        // The Music holder carries the AudioListener, and adLsn points at it. PlaySound and
        // PlayMusic move their holder onto this transform before playing.
        mscObj.AddComponent<UnityEngine.AudioListener>();

        adLsn = mscObj;
        UnityEngine.Object.DontDestroyOnLoad(sndObj);
        UnityEngine.Object.DontDestroyOnLoad(mscObj);

        CalCoinPosList();

        SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();
        // Volume changes in preferences are pushed to every existing audio source under the two
        // holders.
        sysPrefs.SetSndVlmCb(SndVlmCb);
        sysPrefs.SetMscVlmCb(MscVlmCb);

        return true;
    }

    /// <summary>
    /// Releases the persistent holders, forgets the drop slots and destroys any dropped items still
    /// tracked.
    /// </summary>
    public override void Dispose() {
        UnityEngine.Object.Destroy(anmCrvObj);
        UnityEngine.Object.Destroy(sndObj);
        UnityEngine.Object.Destroy(mscObj);
        dropPositionList.Clear();
        ClearCoins();
    }

    public override void OnUpdate() {
        // The deadline is compared with real time, not scaled time, so a time scale of 0 cannot
        // freeze its own countdown. ResumeTimeScale sets the deadline to 0, so the next update
        // restores 1.0.
        if (tmScl && (tmSclDrt < UnityEngine.Time.realtimeSinceStartup)) {
            UnityEngine.Time.timeScale = 1.0f;
            tmScl = false;
        }
        // The countdown uses scaled deltaTime, so slowed time stretches how long the panel stays
        // up. After it reaches 0, the IsShown check makes the hide and the callback happen once
        // rather than every frame.
        if (upgradeWeaponTime > 0) {
            upgradeWeaponTime -= UnityEngine.Time.deltaTime;
        } else {
            if (upgradeWeapon != null) {
                if (upgradeWeapon.IsShown) {
                    upgradeWeapon.Hide();
                    upgradeWeaponCb(0);
                }
            }
        }
    }

    public override void Run(object usd) {}
    public override void OnGUIUpdate() {}

    public AnimCurve AnmCrv {
        get { return anmCrv; }
    }

    /// <summary>
    /// MISS, CRITICAL and BLOCK labels come from uiMnNnPath, while HURT and HEAL come from
    /// uiBtlPath. Any other type pops nothing. pos is a world position and is projected through the
    /// main camera.
    /// </summary>
    public void PopHurtText(UnityEngine.Vector3 pos, float pDltVal, int hrtTp) {
        UnityEngine.GameObject txtObj = null;

        if (hrtTp == HURT_TEXT_TP.MISS) {
            txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblMiss", pos, false);
        } else if (hrtTp == HURT_TEXT_TP.CRITICAL) {
            txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblCritical", pos, false);
        } else if (hrtTp == HURT_TEXT_TP.BLOCK) {
            txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblBlock", pos, false);
        } else if (hrtTp == HURT_TEXT_TP.HURT) {
            txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiBtlPath + "/UILblHurt", pos, false);
        } else if (hrtTp == HURT_TEXT_TP.HEAL) {
            txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiBtlPath + "/UILblHeal", pos, false);
        }

        if (txtObj == null) {
            return;
        }
        SpriteText txt = txtObj.GetComponentInChildren<SpriteText>();
        if (txt == null) {
            return;
        }
        txt.parseColorTags = true;
        txt.Color = UnityEngine.Color.white;
        // Only HURT and HEAL show a number. F0 drops the fraction by rounding, so a delta of 12.6
        // shows as "- 13".
        if (hrtTp == HURT_TEXT_TP.HURT) {
            txt.Text = string.Format("- {0:F0}", pDltVal);
        } else if (hrtTp == HURT_TEXT_TP.HEAL) {
            txt.Text = string.Format("+ {0:F0}", pDltVal);
        }
    }

    /// <summary>
    /// Here pos is already in UI space and gets UIModuleScaleRate. Returns null if the prefab has
    /// no SpriteText child.
    /// </summary>
    public UnityEngine.GameObject PopExpText(UnityEngine.Vector3 pos, string text) {
        UnityEngine.GameObject obj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblExp", pos, true);
        SpriteText txt = obj.GetComponentInChildren<SpriteText>();
        if (txt == null) {
            return null;
        }
        txt.parseColorTags = true;
        txt.Color = UnityEngine.Color.white;
        txt.Text = text;
        return obj;
    }

    /// <summary>
    /// Shows the panel and stores the timer and callback that OnUpdate uses. Calling it again while
    /// the panel is shown restarts the timer and replaces the callback.
    /// </summary>
    public UIPnlWeaponUpgrade PopUpgradeWeapon(UnityEngine.Vector3 pos, PopObjCb popObjCb, float objShowTime) {
        upgradeWeapon = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlWeaponUpgrade>();
        upgradeWeapon.Show();
        upgradeWeaponTime = objShowTime;
        upgradeWeaponCb = popObjCb;
        UnityEngine.GameObject txtObj = upgradeWeapon.soundObj;

        AnimCurve animCurve = txtObj.GetComponent<AnimCurve>();
        // The animation events raised on the panel's sound object are routed to playSountCb,
        // whatever their name.
        animCurve.SetEventCb(playSountCb, null);

        txtObj.animation.Play();
        return upgradeWeapon;
    }

    /// <summary>
    /// Plays the "WeaponUpgrade" sound at the full preference volume, ignoring the event name and
    /// user data.
    /// </summary>
    public void playSountCb(string evnName, object usd) {
        PlaySound("WeaponUpgrade", false, 1.0f);
    }

    /// <summary>
    /// Same pattern as PopExpText, with the point label prefab and nothing returned.
    /// </summary>
    public void PopPointText(UnityEngine.Vector3 pos, string text) {
        UnityEngine.GameObject obj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblPoint", pos, true);
        SpriteText txt = obj.GetComponentInChildren<SpriteText>();
        if (txt == null) {
            return;
        }
        txt.parseColorTags = true;
        txt.Color = UnityEngine.Color.white;
        txt.Text = text;
    }

    public void PopPicExp(UnityEngine.Vector3 pos, string text) {
        UnityEngine.GameObject obj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UIPicExp", pos, true);
        SpriteText txt = obj.GetComponentInChildren<SpriteText>();
        if (txt == null) {
            return;
        }
        txt.parseColorTags = true;
        txt.Color = UnityEngine.Color.white;
        txt.Text = text;
    }

    public void PopPicGold(UnityEngine.Vector3 pos, string text) {
        UnityEngine.GameObject obj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UIPicGold", pos, true);
        SpriteText txt = obj.GetComponentInChildren<SpriteText>();
        if (txt == null) {
            return;
        }
        txt.parseColorTags = true;
        txt.Color = UnityEngine.Color.white;
        txt.Text = text;
    }

    /// <summary>
    /// Returns the label untouched, with no text set here.
    /// </summary>
    public UnityEngine.GameObject PopLuckyFusion(UnityEngine.Vector3 pos) {
        UnityEngine.GameObject obj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblLuckyFusion", pos, true);
        return obj;
    }

    /// <summary>
    /// Returns quietly when there are no slots, as happens before Initialize or after Dispose.
    /// Otherwise it picks a random free slot. If none is free, it picks any slot, so two items can
    /// share one. Example: with five slots where only 1 and 3 are free, psInx is 1 or 3.
    /// </summary>
    public void PopPickableObject(PickableObject._ItemType itemType, int count, UnityEngine.Vector3 pos) {
        if (dropPositionList.Count == 0) {
            return;
        }

        List<int> freePosInxs = new List<int>();
        for (int i = 0; i < dropPositionList.Count; ++i) {
            if (dropPositionList[i].Free) {
                freePosInxs.Add(i);
            }
        }
        int psInx = 0;
        if (freePosInxs.Count > 0) {
            psInx = freePosInxs[UnityEngine.Random.Range(0, freePosInxs.Count)];
        } else {
            psInx = UnityEngine.Random.Range(0, dropPositionList.Count);
        }

        UnityEngine.Vector3 dropPosition = dropPositionList[psInx].Pos;

        UnityEngine.GameObject cn = null;
        switch (itemType) {
            case PickableObject._ItemType.Gold:
                cn = PopUIObj(GameDefines.uiPackPath, GameDefines.uiBtlPath + "/UIBtnCoin", pos, false);
                break;
            case PickableObject._ItemType.SkillStone:
                cn = PopUIObj(GameDefines.uiPackPath, GameDefines.uiBtlPath + "/UIBtnSkillStone", pos, false);
                break;
        }

        // A wrapper object is inserted between the item and its old parent. The curve animation
        // then moves the item locally while the PickableObject lives on the wrapper.
        UnityEngine.GameObject cnParent = new UnityEngine.GameObject(cn.name);
        ObjectUtility.AttachToParentAndResetLocalPosAndRotation(cn.transform.parent.gameObject, cnParent);

        // change the coordinate origin to cnParent, so that the local position vector of cnParent will be
        // equal to the world position of cn and the world position of cnParent will remain as before;
        ObjectUtility.UnifyWorldTrans(cn, cnParent);

        // change the coordinate origin back to the parent of cnParent, but the local position, local rotation and
        // local scale of cn remain the changed values.
        ObjectUtility.AttachToParentAndResetLocalPosAndRotation(cnParent, cn);
        // The wrapper copies the item's scale and layer so it matches what it wraps.
        cnParent.transform.localScale = cn.transform.localScale;
        cnParent.layer = cn.layer;

        // pos becomes the item's position in UI space. The slot takes the same z, so the arc
        // differs only in x and y.
        pos = cn.transform.position;
        dropPosition.z = pos.z;

        //圆弧动画
        string clpName = "DropCoin 1";
        string attrXName = "m_LocalPosition.x";
        Dictionary<string, float> attrValuesMap = new Dictionary<string, float>();
        // The horizontal offset from the drop slot to the spawn point, divided by
        // UICameraScaleRate, feeds the clip's local x channel. Example: pos.x 2.0, slot x 0.5 and
        // rate 0.5 give 3.0.
        attrValuesMap[attrXName] = (pos.x - dropPosition.x) / GameMain.Inst.GetSysModule<SysUIEnv>().UICameraScaleRate;
        if (AnmCrv.AddCrvClipToObj(cn, clpName, attrValuesMap)) {
            float pDrt = cn.animation[clpName].length;
            float psXAbs = UnityEngine.Mathf.Abs(attrValuesMap[attrXName]);
            float spdX = GameMain.Inst.GetSysModule<SysUIEnv>().UICam.pixelWidth / (pDrt * 2);
            cn.animation[clpName].speed = pDrt / (pDrt * 0.5f + psXAbs / spdX);
            cn.animation.Play(clpName);
        }

        // pickable object
        dropPositionList[psInx].Free = false;
        // The slot is marked taken just before this line. The slot index is passed to Init so
        // DestroyCoinCb can free the right slot later.
        PickableObject pck = cnParent.AddComponent<PickableObject>();
        pck.Init(itemType, count, 4.0f, psInx, DestroyCoinCb, PickCoinCallBack);

        // Tracked so ClearCoins can destroy every item still on screen.
        cnList.Add(pck);
    }

    /// <summary>
    /// Replaces any earlier callback. PickCoinCallBack passes usd back unchanged.
    /// </summary>
    public void SetPickObjectCb(PickObjectCb cb, object usd) {
        pckCnCb = cb;
        pckCnCbDt = usd;
    }

    /// <summary>
    /// Only changes slot flags; items already dropped stay where they are.
    /// </summary>
    public void SetAllDropPosFlag(bool free) {
        foreach (DropPos pos in dropPositionList) {
            pos.Free = free;
        }
    }

    /// <summary>
    /// An out-of-range index is ignored.
    /// </summary>
    public void SetCoinPos(int idx, bool free) {
        if ((idx < 0) || (idx >= dropPositionList.Count)) {
            return;
        }
        dropPositionList[idx].Free = free;
    }

    /// <summary>
    /// Returns false when nothing is tracked. Null entries, meaning items already destroyed, are
    /// skipped. Slot flags are not reset here.
    /// </summary>
    public bool ClearCoins() {
        if (cnList.Count == 0) {
            return false;
        }

        foreach (PickableObject cn in cnList) {
            if (cn != null) {
                UnityEngine.Object.Destroy(cn.gameObject);
            }
        }
        cnList.Clear();

        return true;
    }

    public void PopSkillText(UnityEngine.Vector3 pos) {
        PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblSkillStart", pos, false);
    }

    /// <summary>
    /// Existing skill banners found by tag are destroyed immediately, not at the end of the frame.
    /// Only the new banner then remains. The text plays the left or right animation according to
    /// isleft.
    /// </summary>
    public void PopSkill(UnityEngine.Vector3 pos, int skillID, bool isleft) {
        ItemDescConfig.Item pdFx = ConfigDatabase.itemDescConfig.GetItemByID(skillID);
        if ( pdFx == null ) {
            return;
        }

        UnityEngine.GameObject[] uiSkillBg = UnityEngine.GameObject.FindGameObjectsWithTag("UI_SKILLBG_OBJ");
        for (int i = 0; i < uiSkillBg.Length; i++) {
            UnityEngine.Object.DestroyImmediate(uiSkillBg[i]);
        }

        UnityEngine.GameObject skillBgObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiBtlPath + "/UISkillBG", pos, true);
        SpriteText txt = ObjectUtility.FindChildObject(skillBgObj, "Skill").GetComponent<SpriteText>();
        // The string is the strBlkSkillDesc template, formatted with the skill's name.
        txt.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc, pdFx.Name);
        if (isleft) { 
            txt.gameObject.animation.Play("UI_Left_SkillFONT");
        } else {
            txt.gameObject.animation.Play("UI_Right_SkillFONT");
        }
    }

    /// <summary>
    /// Returns without popping anything if the skill has no item description.
    /// </summary>
    public void PopSkillIcon(UnityEngine.Vector3 pos, int skillID, int level) {
        ItemDescConfig.Item pdFx = ConfigDatabase.itemDescConfig.GetItemByID(skillID);
        if (pdFx == null) {
            return;
        }

        UnityEngine.GameObject txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblSkillIcon", pos, false);
        if (txtObj == null) {
            return;
        }
        SpriteText text = ObjectUtility.GetComponentInChild<SpriteText>(txtObj, "text/tx_level");
        SpriteText quality = ObjectUtility.GetComponentInChild<SpriteText>(txtObj, "text/tx_quality");

        // Single-digit levels are zero-padded: 5 shows "Lv05", 12 shows "Lv12".
        text.Text = level > 9 ? "Lv" + level : "Lv0" + level;

        CombatTurn skillItem = ConfigDatabase.actionConfig.GetCombatTurnByID(skillID);
        // The quality label is visible only when the combat turn's rarity is Rare.
        quality.Hide(!(skillItem.Rarity == EquipmentConfig._QualityType.Rare));

        SysIconManger iconMngr = GameMain.Inst.GetSysModule<SysIconManger>();
        UIButton[] objs = txtObj.GetComponentsInChildren<UIButton>();
        
        // Every UIButton in the prefab gets the same icon.
        foreach(UIButton s in objs){
            iconMngr.SetupControlIcon(s, pdFx.IconTexture, pdFx.IconPos);
        }
    }

    /// <summary>
    /// Reuses the skill icon prefab but leaves its level and quality texts as they are in the
    /// prefab.
    /// </summary>
    public void PopItemIcon(UnityEngine.Vector3 pos, int itemID) {
        ItemDescConfig.Item pdFx = ConfigDatabase.itemDescConfig.GetItemByID(itemID);
        if (pdFx == null) {
            return;
        }

        UnityEngine.GameObject txtObj = PopUIObj(GameDefines.uiPackPath, GameDefines.uiMnNnPath + "/UILblSkillIcon", pos, false);
        if (txtObj == null) {
            return;
        }


        SysIconManger iconMngr = GameMain.Inst.GetSysModule<SysIconManger>();
        UIButton[] objs = txtObj.GetComponentsInChildren<UIButton>();

        foreach (UIButton s in objs) {
            iconMngr.SetupControlIcon(s, pdFx.IconTexture, pdFx.IconPos);
        }
    }

    public UnityEngine.GameObject AdLsn {
        get { return adLsn; }
    }

    /// <summary>
    /// The final volume is the preference volume (0 when sound is off) times the per-call factor.
    /// Example: 0.8 × 0.5 = 0.4. The name is resolved under audioPath.
    /// </summary>
    public void PlaySound(string sfx, bool loop, float volume) {
        if (sfx == String.Empty) {
            return;
        }

        SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();
        float sndVlm = (sysPrefs.SoundOn ? sysPrefs.SoundVolume : 0);

        sfx = PathUtility.CmbPath(GameDefines.audioPath, sfx);
        ObjectUtility.UnifyWorldTrans(AdLsn, sndObj);
        AudioUtility.PlaySound(sndObj, sfx, sndVlm * volume, loop, true);
    }

    /// <summary>
    /// Destroys every child of the sound holder that FindChildObjects matches against sfx.
    /// </summary>
    public void StopSound(string sfx) {
        if (sfx == String.Empty) {
            return;
        }

        List<UnityEngine.GameObject> sfxObjs = ObjectUtility.FindChildObjects(sndObj, sfx);
        foreach (UnityEngine.GameObject _s in sfxObjs) {
            UnityEngine.Object.Destroy(_s);
        }
    }

    public void StopAllSound() {
        ObjectUtility.DestroyChildObjects(sndObj);
    }

    public void PlayMusic(string sfx, bool loop, float volume) {
        if (sfx == String.Empty) {
            return;
        }

        SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();
        float mscVlm = (sysPrefs.MusicOn ? sysPrefs.MusicVolume : 0);

        sfx = PathUtility.CmbPath(GameDefines.audioPath, sfx);
        ObjectUtility.UnifyWorldTrans(AdLsn, mscObj);
        AudioUtility.PlaySound(mscObj, sfx, mscVlm * volume, loop, true);
    }

    /// <summary>
    /// True if any matching child of the music holder has a playing AudioSource.
    /// </summary>
    public bool IsMusicPlaying(string sfx)
    {
        List<UnityEngine.GameObject> sfxObjs = ObjectUtility.FindChildObjects(mscObj, sfx);
        foreach (UnityEngine.GameObject _s in sfxObjs)
        {
            UnityEngine.AudioSource _obj = _s.GetComponent<UnityEngine.AudioSource>();
            if (_obj.isPlaying)
                return true;
        }
        return false;
    }

    public void StopMusic(string sfx) {
        if (sfx == String.Empty) {
            return;
        }

        List<UnityEngine.GameObject> sfxObjs = ObjectUtility.FindChildObjects(mscObj, sfx);
        foreach (UnityEngine.GameObject _s in sfxObjs) {
            UnityEngine.Object.Destroy(_s);
        }
    }

    /// <summary>
    /// With no exceptions, every child is destroyed. Otherwise only direct children are checked.
    /// Each exception is lowercased and compared with the child name as is, so "Battle" keeps a
    /// child named "battle" but never one named "Battle".
    /// </summary>
    public void StopAllMusic(params string[] excepts) {
        List<UnityEngine.GameObject> mscObjs = ObjectUtility.GetChildObjectsByDepth(mscObj, 1);
        if ((excepts == null) || (excepts.Length == 0)) {
            ObjectUtility.DestroyChildObjects(mscObj);
            return;
        }
        foreach (UnityEngine.GameObject _s in mscObjs) {
            bool isExcpt = false;
            foreach (string ept in excepts) {
                if (ept.ToLower() == _s.name) {
                    isExcpt = true;
                    break;
                }
            }
            if (isExcpt) {
                continue;
            }
            UnityEngine.Object.Destroy(_s);
        }
    }

    /// <summary>
    /// The existing child is looked up by the short name, before the audio path is prepended. Only
    /// when none exists is a new non-looping source created at the current sound volume.
    /// </summary>
    public UnityEngine.AudioSource GetUISound(string sfx) {
        if (sfx == String.Empty) {
            return null;
        }

        UnityEngine.GameObject aSfx = ObjectUtility.FindChildObject(sndObj, sfx);

        sfx = PathUtility.CmbPath(GameDefines.audioPath, sfx);

        SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();
        float sndVlm = (sysPrefs.SoundOn ? sysPrefs.SoundVolume : 0);

        if (aSfx == null) {
            aSfx = AudioUtility.CreateSound(sndObj, sfx, sndVlm, false, true);
        }

        return (aSfx != null ? aSfx.audio : null);
    }

    /// <summary>
    /// A negative scale or duration is ignored. Example: scale 0.2 and duration 1.5 at real time 10
    /// restore 1.0 on the first update after 11.5. A later call replaces the deadline.
    /// </summary>
    public void ScaleTime(float scale, float duration) {
        if ((scale < 0.0f) || (duration < 0.0f)) {
            return;
        }

        tmScl = true;
        UnityEngine.Time.timeScale = scale;
        tmSclDrt = UnityEngine.Time.realtimeSinceStartup + duration;
    }

    public void ResumeTimeScale() {
        tmSclDrt = 0.0f;
    }

    /// <summary>
    /// Loads from pfxPath, names the object pfx and attaches it to parent with parent's layer, at
    /// local z -0.4. Returns null if loading failed.
    /// </summary>
    public UnityEngine.GameObject PlayPfx(string pfx, UnityEngine.GameObject parent, bool autoDestroy) {
        UnityEngine.GameObject clObj = ResWrapper.NewGameObject(PathUtility.CmbPath(GameDefines.pfxPath, pfx));
        if (clObj != null) {
            clObj.name = pfx;
            ObjectUtility.AttachToParentAndResetLocalPosAndRotation(parent, clObj);
            ObjectUtility.SetObjectLayer(clObj, parent.layer);
            clObj.transform.localPosition = new UnityEngine.Vector3(0, 0, -0.4f);
            // set autodestroy
            if (autoDestroy) {
                // With autoDestroy set, the first PFX found is switched to non-looping and
                // self-destroying.
                PFX pfxObj = clObj.GetComponentInChildren<PFX>();
                if (pfxObj != null) {
                    pfxObj.autoDestroy = true;
                    pfxObj.loop = false;
                }
            }
        }
        return clObj;
    }

    /// <summary>
    /// Each source, including inactive ones, gets vlm directly, so any per-call volume factor from
    /// PlaySound is not kept.
    /// </summary>
    void SndVlmCb(float vlm) {
        UnityEngine.AudioSource[] _ass = sndObj.GetComponentsInChildren<UnityEngine.AudioSource>(true);
        foreach (UnityEngine.AudioSource _as in _ass) {
            _as.volume = vlm;
        }
    }

    void MscVlmCb(float vlm) {
        UnityEngine.AudioSource[] _ass = mscObj.GetComponentsInChildren<UnityEngine.AudioSource>(true);
        foreach (UnityEngine.AudioSource _as in _ass) {
            _as.volume = vlm;
        }
    }

    /// <summary>
    /// For world positions, pos goes through main-camera viewport coordinates into UI camera space.
    /// The z becomes the effects root's z plus DynamicLocalZ, and the scale is UICameraScaleRate.
    /// UI positions are used unchanged with UIModuleScaleRate.
    /// </summary>
    UnityEngine.GameObject PopUIObj(string packPath, string prefabName, UnityEngine.Vector3 pos, bool isUIPos) {
        UnityEngine.GameObject obj = ResWrapper.NewUIObject(packPath, prefabName);

        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();

        UnityEngine.Vector3 dstLclPs;
        UnityEngine.Vector3 dstLclSc;
        if (!isUIPos) {
            UnityEngine.Camera uiCam = sysUIEnv.UICam;
            UnityEngine.Camera mainCam = GameMain.Inst.GetSysModule<SysCamera>().MainCam;
            dstLclPs = uiCam.ViewportToWorldPoint(mainCam.WorldToViewportPoint(pos));
            dstLclPs.z = sysUIEnv.UIFxRoot.transform.position.z + sysUIEnv.DynamicLocalZ;
            dstLclSc = new UnityEngine.Vector3(sysUIEnv.UICameraScaleRate, sysUIEnv.UICameraScaleRate, 1);
        } else {
            dstLclPs = pos;
            dstLclSc = new UnityEngine.Vector3(sysUIEnv.UIModuleScaleRate, sysUIEnv.UIModuleScaleRate, 1);
        }

        // The prefab's own scale is multiplied component-wise by the target scale, with z
        // unchanged. It is captured before attaching and written back afterwards.
        UnityEngine.Vector3 adjLclSc = obj.transform.localScale;
        adjLclSc.Scale(dstLclSc);
        ObjectUtility.AttachToParentAndResetLocalTrans(sysUIEnv.UIFxRoot, obj);
        obj.transform.localScale = adjLclSc;
        obj.transform.position = dstLclPs;

        return obj;
    }

    /// <summary>
    /// Places slots on the bottom pixel row, 28 pixels apart and mirrored about the centre,
    /// stopping once x would be at or below 56. Example: width 200 gives x = 100, then 72 and 128;
    /// 44 stops the loop, so there are three slots.
    /// </summary>
    void CalCoinPosList() {
        dropPositionList.Clear();
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        UnityEngine.Camera cam = sysUIEnv.UICam;
        float psSc = 28.0f;
        float psScy = 0.0f;
        float psScz = 0.0f;
        float psScEn = psSc * 2.0f;
        float psScx0 = cam.pixelWidth / 2.0f;
        float psScx = psScx0;
        // insert initial point, carefully, position.X = pixelWidth / 2.0f.
        dropPositionList.Add(new DropPos(cam.ScreenToWorldPoint(new UnityEngine.Vector3(psScx0, psScy, psScz))));
        while (true) {
            psScx -= psSc;
            if (psScx <= psScEn) {
                break;
            }
            dropPositionList.Add(new DropPos(cam.ScreenToWorldPoint(new UnityEngine.Vector3(psScx, psScy, psScz))));
            dropPositionList.Add(new DropPos(cam.ScreenToWorldPoint(new UnityEngine.Vector3(cam.pixelWidth - psScx, psScy, psScz))));
        }
    }

    /// <summary>
    /// Frees the item's slot by its stored index and stops tracking the item.
    /// </summary>
    void DestroyCoinCb(PickableObject cn) {
        dropPositionList[cn.PsInx].Free = true;
        cnList.Remove(cn);
    }

    /// <summary>
    /// Forwards the pick to the registered callback with its user data, or does nothing when none
    /// is set.
    /// </summary>
    void PickCoinCallBack(PickableObject obj) {
        PickableObject pickCn = obj;

        if (pckCnCb != null) {
            pckCnCb(pickCn, pckCnCbDt);
        }
    }

    /// <summary>
    /// One drop slot: a fixed UI-camera world position plus a Free flag that starts true.
    /// </summary>
    class DropPos {
        public DropPos(UnityEngine.Vector3 pPs) {
            psScn = pPs;
        }

        public bool Free {
            get { return free; }
            set { free = value; }
        }

        public UnityEngine.Vector3 Pos {
            get { return psScn; }
        }

        UnityEngine.Vector3 psScn;
        bool free = true;
    }
    // variable definitions
    List<PickableObject> cnList = new List<PickableObject>();
    /// <summary>
    /// Slot order comes from CalCoinPosList, and items keep their index into this list.
    /// </summary>
    List<DropPos> dropPositionList = new List<DropPos>();
    UnityEngine.GameObject anmCrvObj;
    AnimCurve anmCrv;
    PickObjectCb pckCnCb;
    object pckCnCbDt;
    UnityEngine.GameObject adLsn;
    UnityEngine.GameObject sndObj;
    UnityEngine.GameObject mscObj;
    /// <summary>
    /// Real-time deadline for the temporary time scale.
    /// </summary>
    float tmSclDrt;
    bool tmScl;
    PopObjCb upgradeWeaponCb;
    /// <summary>
    /// Seconds left before the upgrade panel is hidden, counted in scaled time.
    /// </summary>
    float upgradeWeaponTime;
    UIPnlWeaponUpgrade upgradeWeapon;
}
