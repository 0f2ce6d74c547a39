/*
 * Shows the player's top bar from the cached player data and, on each UI update while shown, adds
 * the battle and quest points earned since their recovery start times before redrawing. Recover
 * does the arithmetic on a count and a start time that UpdateUI writes back, so partial intervals
 * carry over between frames. AddEnergyPoint changes the same cached counts, and RefreshValues is
 * the one place the five value labels are written.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// The main menu's top bar: name, icon, level, money and the battle and quest points, which
/// recover one point per generate time while below the level's maximum.
/// </summary>
public class UIPnlMainMenuTop : UIModule
{
    public SpriteText nameCtrl;
    public SpriteText levelCtrl;
    public SpriteText gameMoneyCtrl;
    public SpriteText realMoneyCtrl;
    public SpriteText battlePointCtrl;
    public SpriteText questPointCtrl;
    public UIElemAvatarIcon avatarIcon;
    public UIBox bottomBorder;

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        // Name and icon are set only on Show; RefreshValues leaves them alone, so a later rename
        // needs UpdateAvatarIcon or another Show.
        AvatarData avtDt = PlayerCache.Inst.MyPlayer.AvatarData;
        nameCtrl.Text = PlayerCache.GetPlayerName(avtDt.SocialUnit);
        UpdateAvatarIcon();
        RefreshValues();
        return true;
    }

    public override void UpdateUI()
    {
        base.UpdateUI();
        // While hidden nothing recovers, but the start times stay in the cache, so the first
        // update after showing again gains every interval that passed meanwhile.
        if (!IsShown)
        {
            return;
        }
        AvatarData avtDt = PlayerCache.Inst.MyPlayer.AvatarData;
        LevelConfig.LevelData lvDt = ConfigDatabase.levelConfig.GetLevelData(avtDt.AvatarAttrib.Level);
        // Recover subtracts the stored start times from this value, so they must be kept as
        // milliseconds since startup too.
        long now = (long)(TimeEx.realtimeSinceStartup * 1000);
        int genTime = ConfigDatabase.gameConstantsConfig.BattlePointGenerateTime;
        long start = avtDt.BattlePointRecoverStartTime;
        avtDt.BattlePoint = Recover(avtDt.BattlePoint, lvDt.MaxBattlePoint, genTime, now, ref start);
        // Start has to be written back: left at its old value, every later frame would count the
        // same elapsed intervals again and add them on top.
        avtDt.BattlePointRecoverStartTime = start;
        genTime = ConfigDatabase.gameConstantsConfig.QuestPointGenerateTime;
        start = avtDt.QuestPointRecoverStartTime;
        avtDt.QuestPoint = Recover(avtDt.QuestPoint, lvDt.MaxQuestPoint, genTime, now, ref start);
        avtDt.QuestPointRecoverStartTime = start;
        RefreshValues();
    }

    /// <summary>
    /// E.g. generate time 60000, start 0, now 130000 and 3 of 10 points: 5 points, start 120000.
    /// At the maximum the clock restarts from now.
    /// </summary>
    private static int Recover(int point, int max, int genTime, long now, ref long start)
    {
        if (point >= max || genTime <= 0)
        {
            start = now;
            return point;
        }
        // The cap keeps the count at or below max: with 9 of 10 points and three intervals passed,
        // only 1 is gained.
        int gained = (int)System.Math.Min((now - start) / genTime, max - point);
        // Start moves by whole intervals only, so in the example above the 10000 ms past 120000
        // count toward the next point.
        start += (long)gained * genTime;
        return point + gained;
    }

    public void UpdateAvatarIcon()
    {
        avatarIcon.SetData(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
    }

    public bool AddBattlePoint(int point)
    {
        return AddEnergyPoint(EnergyConfig._EnergyType.BattlePoint, point);
    }

    public bool AddQuestPoint(int point)
    {
        return AddEnergyPoint(EnergyConfig._EnergyType.QuestPoint, point);
    }

    /// <summary>
    /// False, changing nothing, when the points would go below 0.
    /// </summary>
    public bool AddEnergyPoint(int energyType, int point)
    {
        // A negative point spends; a gain is not capped, so it can lift the count above the level
        // maximum, where Recover adds nothing and keeps resetting its start to now.
        AvatarData avtDt = PlayerCache.Inst.MyPlayer.AvatarData;
        switch (energyType)
        {
            case EnergyConfig._EnergyType.BattlePoint:
                if (avtDt.BattlePoint + point < 0)
                {
                    return false;
                }
                avtDt.BattlePoint += point;
                break;
            case EnergyConfig._EnergyType.QuestPoint:
                if (avtDt.QuestPoint + point < 0)
                {
                    return false;
                }
                avtDt.QuestPoint += point;
                break;
            default:
                return false;
        }
        RefreshValues();
        return true;
    }

    public bool IsEnergyPointFull(int energyType)
    {
        AvatarData avtDt = PlayerCache.Inst.MyPlayer.AvatarData;
        LevelConfig.LevelData lvDt = ConfigDatabase.levelConfig.GetLevelData(avtDt.AvatarAttrib.Level);
        switch (energyType)
        {
            case EnergyConfig._EnergyType.BattlePoint:
                return avtDt.BattlePoint >= lvDt.MaxBattlePoint;
            case EnergyConfig._EnergyType.QuestPoint:
                return avtDt.QuestPoint >= lvDt.MaxQuestPoint;
        }
        return false;
    }

    /// <summary>
    /// Screen height of the bar's bottom edge, which panels below it take as their top.
    /// </summary>
    public float GetBottomBorderScreenPosition()
    {
        // BottomRight is in the box's local space; TransformPoint gives the world point and the UI
        // camera projects it to pixels, with y counted up from the screen's bottom.
        Vector3 bottom = bottomBorder.transform.TransformPoint(bottomBorder.BottomRight);
        return GameMain.Inst.GetSysModule<SysUIEnv>().UICam.WorldToScreenPoint(bottom).y;
    }

    private void RefreshValues()
    {
        PlayerData ply = PlayerCache.Inst.MyPlayer;
        levelCtrl.Text = ply.AvatarData.AvatarAttrib.Level.ToString();
        gameMoneyCtrl.Text = ply.GameMoney.ToString();
        realMoneyCtrl.Text = ply.RealMoney.ToString();
        battlePointCtrl.Text = ply.AvatarData.BattlePoint.ToString();
        questPointCtrl.Text = ply.AvatarData.QuestPoint.ToString();
    }
}
