using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// A fighter in a played-back combat: its side, foothold, target and HP (shown on the battle
/// bar), the weapon it holds, its buffs and combat states, and delayed jobs that run when their
/// condition is over. It is idle when it neither moves, nor plays an action, nor waits on a delay.
/// </summary>
public class BattleRole : Role
{
    private CombatAttribute combatAttrib;
    private int hp;
    private bool uiInited;
    private bool isLeft;
    private Vector3 foothold;
    private BattleRole target;
    private bool actPlaying;
    private Vector3 moveDst;
    private float moveSpeed;
    private int curWpnStyID;

    private List<DlyObj> dlyObjs = new List<DlyObj>();
    private Dictionary<int, int> buffs = new Dictionary<int, int>();
    private List<int> cmbStates = new List<int>();

    public BattleRole(PlayerData plyData, CombatAttribute combatAttrib)
        : base(plyData)
    {
        this.combatAttrib = combatAttrib;
    }

    public int AvatarID { get { return AvtDt.AvatarID; } }
    public Transform Trans { get { return ScnObj.transform; } }
    public CombatAttribute CombatAttrib { get { return combatAttrib; } }
    public bool IsLeft { get { return isLeft; } set { isLeft = value; } }
    public Vector3 Foothold { get { return foothold; } set { foothold = value; } }
    public BattleRole Target { get { return target; } set { target = value; } }
    public bool IsMoving { get { return isMoving; } }

    /// <summary>
    /// Setting HP moves the role's life bar once InitUI has run.
    /// </summary>
    public int HP
    {
        get { return hp; }
        set
        {
            hp = value;
            UpdateLifeBar();
        }
    }

    public void InitUI()
    {
        UIPnlBattleBar bar = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBar>();
        bar.SetName(isLeft, PlayerCache.GetPlayerName(AvtDt.SocialUnit));
        bar.SetIcon(isLeft, AvtDt.SocialUnit);
        bar.SetWpnIcn(isLeft, AvtDt.EquippedWeapons);
        uiInited = true;
        UpdateLifeBar();
    }

    private void UpdateLifeBar()
    {
        if (!uiInited)
        {
            return;
        }

        float maxHP = Mathf.Max(combatAttrib.MaxHP, 1);
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBar>().SetLifeBar(isLeft, hp / maxHP);
    }

    public new bool PlayAction(int actionID)
    {
        if (!base.PlayAction(actionID))
        {
            return false;
        }

        actPlaying = true;
        return true;
    }

    protected override void AnimFinishCb(object userData0, object userData1)
    {
        base.AnimFinishCb(userData0, userData1);
        actPlaying = false;
    }

    public new void MoveTo(Vector3 dst, float speed)
    {
        moveDst = dst;
        moveSpeed = speed;
        base.MoveTo(dst, speed);
    }

    /// <summary>
    /// Milliseconds the current move still takes, e.g. 9 units at speed 18 give 500.
    /// </summary>
    public float GetMoveDuration()
    {
        if (!isMoving || moveSpeed <= 0.0f)
        {
            return 0.0f;
        }
        return Vector3.Distance(Position, moveDst) / moveSpeed * 1000.0f;
    }

    public bool IsIdle()
    {
        return !isMoving && !actPlaying && dlyObjs.Count == 0;
    }

    public void AddDelayObject(DlyObj dlyObj)
    {
        dlyObjs.Add(dlyObj);
    }

    public override void Update()
    {
        base.Update();

        // Callbacks may add new delays, so the ones over are taken out before any runs.
        List<DlyObj> overObjs = dlyObjs.FindAll(d => d.IsOver());
        dlyObjs.RemoveAll(overObjs.Contains);
        foreach (DlyObj d in overObjs)
        {
            d.Callback();
        }
    }

    public override void Release()
    {
        dlyObjs.Clear();
        base.Release();
    }

    public void AddBuff(int buffInstID, int buffID)
    {
        buffs[buffInstID] = buffID;
    }

    public void DelBuff(int buffInstID)
    {
        buffs.Remove(buffInstID);
    }

    public void AddCmbState(int state)
    {
        if (!cmbStates.Contains(state))
        {
            cmbStates.Add(state);
        }
    }

    public void DelCmbState(int state)
    {
        cmbStates.Remove(state);
    }

    /// <summary>
    /// Puts the weapon of this equipment ID in the role's hand (its avatar style).
    /// </summary>
    public void DrawWeapon(int weaponID)
    {
        EquipmentConfig.Equipment wpnCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(weaponID);
        if (wpnCfg == null)
        {
            return;
        }

        curWpnStyID = wpnCfg.AvatarAssetID;
        Avt.UseStyle(curWpnStyID);
    }

    /// <summary>
    /// Takes the held weapon's model out of the hand, for a throw effect; null when none is held.
    /// </summary>
    public GameObject ThrowWeapon()
    {
        return Avt.ExtractMeshStyle(curWpnStyID);
    }

    public GameObject CloneWeapon()
    {
        return Avt.CloneMeshStyle(curWpnStyID);
    }
}
