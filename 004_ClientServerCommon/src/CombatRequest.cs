/*
 * Starts a combat through IBusiness after setting client-side state for it. Execute reads any
 * pending SpecificCombatRecordID and resets it to 0 so it is used once, and sets PauseShowEvent on
 * the UI. It then decides CanSkipFight. A dungeon-monster fight stays skippable unless its dungeon
 * is found and not finished. Any other fight is skippable only once GetAllCombatTimes reaches
 * CanTSkipFightTimesPerDay; with a limit of 3 and a count of 2, skipping is off.
 */
using WeldaNix;
using ClientServerCommon;

public class CombatRequest : Request
{
    public CombatRequest(int pAvtID, int type)
    {
        avtID = pAvtID;
        cmbType = type;
    }

    /// <summary>
    /// Also stores a dungeon master ID; the two-argument form leaves it at 0.
    /// </summary>
    public CombatRequest(int pAvtID, int type, int dungeonMasterID)
    {
        avtID = pAvtID;
        cmbType = type;
        this.dungeonMasterID = dungeonMasterID;
    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        PlayerCache.Inst.CanSkipFight = true;

        int specCheckpointID = PlayerCache.Inst.GameContext.SpecificCombatRecordID;
        PlayerCache.Inst.GameContext.SpecificCombatRecordID = 0;

		GameMain.Inst.GetSysModule<SysUIEnv>().PauseShowEvent = true;

        if (_CombatType.COMBAT_WITH_DUNGEON_MONSTER == cmbType)
        {
            WeldaNix.ClientClass.Dungeon dungeon = PlayerCache.Inst.GetDungeonByID(avtID);
            if (null != dungeon)
            {
                if (false == dungeon.IsFinish)
                {
                    PlayerCache.Inst.CanSkipFight = false;
                }
            }
        }
        else
        {
            int allFightTimes = PlayerCache.Inst.MyPlayer.AvatarData.GetAllCombatTimes();
            if (allFightTimes < ConfigDatabase.gameConstantsConfig.CanTSkipFightTimesPerDay)
            {
                PlayerCache.Inst.CanSkipFight = false;
            }
        }
        return bsn.Combat(specCheckpointID, avtID, cmbType, dungeonMasterID, ID);
	}

    private int avtID;
    private int cmbType;
    private int dungeonMasterID;
}
