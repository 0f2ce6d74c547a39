/*
 * Drives an avatar shown in a menu scene through a small state machine of stand, move and stay.
 * When a stay runs out of time, Update picks a random walk marker and starts a move. When movement
 * stops, UpdateMovement returns the avatar to stay and fires the arrival callback once.
 * ChangeState plays the idle or move animation and sets how long the new state lasts. The class
 * also tracks which facade IDs are worn. UseFacade swaps one facade and resolves clashes between
 * suits and single parts, removing styles before applying new ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// 菜单中的角色
/// </summary>
public class MenuRole : Role
{
    /// <summary>
    /// 目标点到达回调
    /// </summary>
    public delegate void ToDestCb();
    /// <summary>
    /// 状态
    /// </summary>
    protected class STATE
    {
        /// <summary>
        /// INV is 0, which is also the default of the state field. A fresh role therefore never
        /// matches a requested state, and ChangeState accepts the first request.
        /// </summary>
        public const int STAND = 1;
        public const int MOVE = 2;
        public const int STAY = 3;
        public const int INV = 0;
        public const string NAME = "STATE";
        public static readonly string[] VALS = { "STAND", "MOVE", "STAY", "INV" };
    }
    protected class LOG
    {
        /// <summary>
        /// Bit flag value 2 inside the shared static logFlag, so the switch applies to every
        /// MenuRole at once.
        /// </summary>
        public const int STATE = 1 << 1;
    }
    protected static int logFlag = 0;

    /// <summary>
    /// 日志开关,状态
    /// </summary>
    public static bool LogState { get { return ((logFlag & LOG.STATE) != 0); } set { if (value) logFlag = logFlag | LOG.STATE; else logFlag = logFlag & (~LOG.STATE); } }
    /// <summary>
    /// 当前状态
    /// </summary>
    protected int state;
    /// <summary>
    /// 状态时长
    /// </summary>
    protected float stateDuration;
    /// <summary>
    /// 当前目标点
    /// </summary>
    protected Vector3 dstPosition;
    /// <summary>
    /// 走位标记列表
    /// </summary>
    protected List<Vector3> rdMrks = new List<Vector3>();
    /// <summary>
    /// 到达目标点回调
    /// </summary>
    protected ToDestCb toDstCb;

    /// <summary>
    /// IDs of the facades currently worn. It is rebuilt from the equipped facades in Load, cleared
    /// in Release, and updated by UseFacade. FindFacadeByType searches it.
    /// </summary>
    protected List<int> currentFacadeList = new List<int>();
    /// <summary>
    /// 无视移动输入，即使在移动，也不播放stay状态动作
    /// </summary>
    private bool igornMovementInput = false;

    public MenuRole(PlayerData plyData)
        : base(plyData)
    {
    }

    /// <summary>
    /// When the base load fails, the facade list is left as it was and false is returned.
    /// </summary>
    public override bool Load(bool addPhysics)
    {
        if (!base.Load(addPhysics))
        {
            return false;
        }

        // 设置当前的facade
        List<Facade> facades = AvtDt.getEquippedFacades();
        currentFacadeList.Clear();
        foreach (Facade f in facades)
        {
            currentFacadeList.Add(f.FacadeID);
        }

        return true;
    }

    public override void Release()
    {
        base.Release();

        currentFacadeList.Clear();
    }

    /// <summary>
    /// 添加一个走位标记
    /// </summary>
    /// <param name="pos"></param>
    public void AddWalkMarker(Vector3 pos)
    {
        // Markers are the random targets used when Move is called with usePs false. ChangeState
        // also refuses a MOVE while this list is empty, even when an explicit position is given.
        rdMrks.Add(pos);
    }

    /// <summary>
    /// 心跳
    /// </summary>
    public override void Update()
    {
        // Timers do not run until the avatar object exists, so no wandering starts before the
        // model is loaded.
        base.Update();
        if (Avt.AvtObj == null)
        {
            return;
        }

        stateDuration -= Time.deltaTime;
        // Only STAY expires on its own. A stand lasts until something else changes state, and a
        // move ends through UpdateMovement.
        if (stateDuration < 0 && state == STATE.STAY)
        {
            Move(false, Vector3.zero, false, false, null);
        }
    }

    /// <summary>
    /// 站立
    /// </summary>
    public void Stand()
    {
        ChangeState(STATE.STAND, null);
    }

    /// <summary>
    /// 是否站立
    /// </summary>
    /// <returns></returns>
    public bool IsStand()
    {
        return state == STATE.STAND;
    }

    /// <summary>
    /// 走动
    /// </summary>
    /// <param name="run">是否跑动</param>
    public void Move(bool usePs, Vector3 pDstPs, bool run, bool igornInput, ToDestCb cb)
    {
        // With usePs the given point is the target. Otherwise a random marker is picked, since
        // Random.Range(0, Count) returns an index from 0 to Count - 1, and nothing happens when
        // there are no markers.
        if (usePs)
        {
            dstPosition = pDstPs;
        }
        else
        {
            if (rdMrks.Count == 0)
            {
                return;
            }
            dstPosition = rdMrks[UnityEngine.Random.Range(0, rdMrks.Count)];
        }

        // Within 0.1 units of the target, the callback runs at once and the state does not change.
        // In this case the callback is not stored in toDstCb.
        if (Vector3.Distance(Position, dstPosition) < 0.1f)
        {
            if (cb != null)
            {
                cb();
            }
            return;
        }

        // Resetting to INV keeps ChangeState from rejecting MOVE as the same state, so a role
        // already walking is redirected to the new target.
        if (state == STATE.MOVE)
        {
            state = STATE.INV;
        }
        ChangeState(STATE.MOVE, run);
        toDstCb = cb;
        igornMovementInput = igornInput;
    }

    /// <summary>
    /// 呆板
    /// </summary>
    public void Stay()
    {
        // stay状态下，取消igorn movememnt
        igornMovementInput = false;
        ChangeState(STATE.STAY, null);
    }

    public List<int> Facades
    {
        get { return currentFacadeList; }
    }

    /// <summary>
    /// 启用一个facade
    /// </summary>
    /// <param name="newFacadeID"></param>
    public bool UseFacade(int newFacadeID)
    {
        // Returns false only for an ID unknown to the facade config. A facade already worn in the
        // same part returns true without any change.
        FacadeConfig.Facade newFacade = ConfigDatabase.facadeConfig.GetFacadeByID(newFacadeID);
        if (newFacade == null)
        {
            return false;
        }

        //要改变的facade
        Dictionary<int, bool> changedFacade = new Dictionary<int, bool>();

        // 取掉已经存在的同part的facade
        int exsitFacadeID = FindFacadeByType(newFacade.AvatrPartType);
        if (exsitFacadeID == newFacadeID)
        {
            // 换的部位和原来的部位一样,不换
            return true;
        }
        else if (exsitFacadeID != 0)
        {
            changedFacade[exsitFacadeID] = false;
        }
        // 启用新的
        changedFacade[newFacadeID] = true;

        // A suit takes off whatever is worn in each part listed by its GetReplaceParts.
        if (AvatarConfig.IsSuitePart(newFacadeID))
        {
            //如果启用的是套装,那么需要检查替换的部分,如果这些部分中已经有套装存在,那么要卸载这些部分
            foreach (int replacePart in newFacade.GetReplaceParts())
            {
                int id = FindFacadeByType(replacePart);
                if (id != 0)
                {
                    changedFacade[id] = false;
                }
            }
        }
        else
        {
            //如果启用的是部分装,那就检查穿着的部分中有无需要替换的部分,如果有就启用,如果没有就穿着这部分的默认装备
            int wearSuitId = FindFacadeByType(8);
            if (wearSuitId != 0)
            {
                FacadeConfig.Facade suitFacde = ConfigDatabase.facadeConfig.GetFacadeByID(wearSuitId);
                List<int> replaceList = suitFacde.GetReplaceParts();
                if (replaceList.Contains(newFacade.AvatrPartType))
                {
                    // 换装部分与当前的套装冲突了,取消当前的套装,启用其他部分

                    changedFacade[wearSuitId] = false;

                    foreach (int replace in replaceList)
                    {
                        if (replace == newFacade.AvatrPartType) continue;//如果发现套装里替换的部分就是当前要替换的部分,那么就不用填补这部分

                        //启动套装缺出的部分
                        int fillNewFacadeId = FindDefaultFacadeByType(replace);
                        if (fillNewFacadeId != 0)
                        {
                            changedFacade[fillNewFacadeId] = true;
                        }
                    }
                }

            }
        }

        // 执行卸载
        foreach (KeyValuePair<int, bool> kvp in changedFacade)
        {
            if (!kvp.Value)
            {
                FacadeConfig.Facade remvFcd = ConfigDatabase.facadeConfig.GetFacadeByID(kvp.Key);
                // 卸载一个facade
                for (int j = 0; j < remvFcd.GetResourceIDCount(); ++j)
                {
                    // 计算所有相关的资源包
                    Avt.DelStyle(remvFcd.GetResourceID(j));
                }
                Avt.DelStyle(kvp.Key);
                currentFacadeList.Remove(kvp.Key);
            }
        }
        // 贴现新的facade
        foreach (KeyValuePair<int, bool> kvp in changedFacade)
        {
            if (kvp.Value)
            {
                FacadeConfig.Facade addFacade = ConfigDatabase.facadeConfig.GetFacadeByID(kvp.Key);

                for (int j = 0; j < addFacade.GetResourceIDCount(); ++j)
                {
                    // 计算所有相关的资源包
                    Avt.UseStyle(addFacade.GetResourceID(j));
                }
                currentFacadeList.Add(kvp.Key);
            }
        }

        return true;
    }

    /// <summary>
    /// 按facadeTyp查看当前穿戴的
    /// </summary>
    /// <param name="partType"></param>
    /// <returns></returns>
    protected int FindFacadeByType(int partType)
    {
        // Returns the first worn facade whose config part type matches, or 0 when none does. IDs
        // missing from the config are skipped.
        foreach (int facadeID in currentFacadeList)
        {
            FacadeConfig.Facade fd = ConfigDatabase.facadeConfig.GetFacadeByID(facadeID);
            if (fd == null)
            {
                continue;
            }

            if (partType == fd.AvatrPartType)
            {
                return facadeID;
            }
        }
        return 0;
    }

    /// <summary>
    /// 按facadeTyp查看默认的
    /// </summary>
    /// <param name="partType"></param>
    /// <returns></returns>
    protected int FindDefaultFacadeByType(int partType)
    {
        // Searches every facade in the avatar data, not only the worn ones, for the default entry
        // of the part.
        foreach (Facade fcd in AvtDt.Facades)
        {
            FacadeConfig.Facade fd = ConfigDatabase.facadeConfig.GetFacadeByID(fcd.FacadeID);
            if (fd == null)
            {
                continue;
            }

            if (partType == fd.AvatrPartType && fcd.IsDefault)
            {
                return fcd.FacadeID;
            }
        }
        return 0;
    }


    /// <summary>
    /// 播放站立Idle动作
    /// </summary>
    protected void PlayStandIdleAct()
    {
        // Restarts action type 160 only if it is not already the current action or is not looping,
        // so a looping idle is not restarted.
        AvatarAction act = GetActionByType(160);
        if (act != null)
        {
            if (CurActID != act.ID || !IsLoopAction)
            {
                PlayAction(act.ID);
            }
        }
    }

    /// <summary>
    /// 播放动作
    /// </summary>
    protected void PlayStayIdleAct()
    {
        // A roll of 0 to 999 below 700 picks type 160, so about 70% of stays use it and 30% use
        // type 161.
        AvatarAction act = GetActionByType(UnityEngine.Random.Range(0, 1000) < 700 ? 160 : 161);
        if (act != null)
        {
            if (CurActID != act.ID || !IsLoopAction)
            {
                PlayAction(act.ID);
            }
        }
    }

    /// <summary>
    /// 改变状态
    /// </summary>
    /// <param name="pState">新状态</param>
    /// <param name="stateData">状态附带数据</param>
    /// <returns></returns>
    protected bool ChangeState(int pState, object stateData)
    {
        // A request for the current state is rejected, so it neither restarts animations nor
        // resets the duration.
        if (state == pState)
        {
            return false;
        }

        switch (pState)
        {
            case STATE.STAND:
                {
                    StopMove();
                    PlayStandIdleAct();
                }
                break;
            case STATE.STAY:
                {
                    StopMove();
                    PlayStayIdleAct();
                }
                break;
            case STATE.MOVE:
                {
                    if (rdMrks.Count == 0)
                    {
                        return false;
                    }

                    // A MOVE request must pass a bool as stateData; Move passes the run flag. The
                    // role turns toward the target and moves at speed 8 when running or 3 when
                    // walking.
                    bool run = (bool)stateData;
                    PlayMoveAct(run);
                    Forward = dstPosition - Position;
                    MoveTo(dstPosition, run ? 8 : 3);
                }
                break;
        }
        if ( LogState )
        {
            LogMsg("OldState=" + StrParser.ParseEnumFullStr(state, STATE.VALS, STATE.NAME) + " newState =" + StrParser.ParseEnumFullStr(pState, STATE.VALS, STATE.NAME));
        }
        state = pState;
        // The animation length is scaled by a random integer, because Unity's integer Random.Range
        // excludes the maximum. MOVE uses a factor of 2 and the other states 1 or 2; for example,
        // a 1.5 s animation gives a stay of 1.5 s or 3 s. If the length is not positive, 2 to 6
        // seconds is used instead.
        stateDuration = Avt.GetAnimDuration();
        if (stateDuration > 0)
        {
            stateDuration = stateDuration * UnityEngine.Random.Range(pState == STATE.MOVE ? 2 : 1, 3);
        }
        else
        {
            stateDuration = UnityEngine.Random.Range(2, 7);
        }
        return true;
    }

    /// <summary>
    /// 播放移动动作
    /// </summary>
    /// <param name="run"></param>
    protected void PlayMoveAct(bool run)
    {
        // Type 164 is used for running and 162 for walking.
        AvatarAction act = GetActionByType(run ? 164 : 162);
        if (act != null)
        {
            PlayAction(act.ID);
        }
    }

    /// <summary>
    /// 动作播放完毕
    /// </summary>
    /// <param name="userData0"></param>
    /// <param name="userData1"></param>
    protected override void AnimFinishCb(object userData0, object userData1)
    {
        // After any animation finishes, a new stay idle is chosen, whatever the current state.
        base.AnimFinishCb(userData0, userData1);

        PlayStayIdleAct();
    }

    /// <summary>
    /// 更新移动状态
    /// </summary>
    protected override void UpdateMovement()
    {
        // Once base movement reports the role has stopped, it stays and the stored arrival
        // callback runs, then the callback is cleared.
        base.UpdateMovement();
        if (!isMoving)
        {
            Stay();
            if (toDstCb != null)
            {
                toDstCb();
                toDstCb = null;
            }
        }
    }

    /// <summary>
    /// 指定类型下的动作数量
    /// </summary>
    /// <param name="actType"></param>
    /// <returns></returns>
    protected int GetActionCountInType(int actType)
    {
        // These config lookups always pass 0 and 0 as the first two arguments.
        return ConfigDatabase.actionConfig.GetActionCountInType(0, 0, actType);
    }

    /// <summary>
    /// 指定类型下的指定序号动画
    /// </summary>
    /// <param name="actType"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    protected AvatarAction GetActionInTypeByIndex(int actType, int index)
    {
        return ConfigDatabase.actionConfig.GetActionInTypeByIndex(0, 0, actType, index);
    }

    /// <summary>
    /// 按类型随机一个动作
    /// </summary>
    /// <param name="actType"></param>
    /// <returns></returns>
    protected AvatarAction GetActionByType(int actType)
    {
        // The 0 to 999 roll is passed to the config so it can choose randomly among actions of the
        // type.
        return ConfigDatabase.actionConfig.GetActionByType(0, 0, actType, UnityEngine.Random.Range(0, 1000));
    }

    public bool IgornMovementInput
    {
        get { return igornMovementInput; }
        set { igornMovementInput = value; }
    }
}
