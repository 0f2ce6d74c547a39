/*
 * Client copy of a finished combat's outcome: the map, each player's data, the round record, one
 * Result per player, each player's combat attributes, and optional avatar and weapon level-ups.
 * FromProtoBufClass builds each nested client object from the matching protocol object, and
 * ToProtoBufClass walks the same pieces back into a new protocol CombatResult. The nested Result
 * class carries a single player's outcome and points to a player through PlayerIndex. Lists are
 * filled by appending, so loading a second protocol result into the same object mixes both.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
public class CombatResult
{
    #region private data
    private static MyProtobufSerializer myProtobufSerializer;
    int mapID;            // 战斗地图
    List<PlayerData> playerDatas = new List<PlayerData>();
    CombatRecord combatRecord = new CombatRecord();
    List<Result> results = new List<Result>();
    /// <summary>
    /// Both level-up objects stay null until a protocol result with a levelup section supplies
    /// them; ToProtoBufClass skips whichever one is null.
    /// </summary>
    AvatarLevelup avatarLevelup;
    WeaponLevelup weaponLevelup;

    /// <summary>
    /// Combat attributes keep the order the protocol lists them in and are read back by position
    /// through GetPlayerCombatAttibute.
    /// </summary>
    List<CombatAttribute> playerCombatAttribs = new List<CombatAttribute>();

    List<int> matchinActions = new List<int>();

    #endregion

    #region public operation
    /// <summary>
    /// get map id
    /// </summary>
    public int MapID
    {
        get
        {
            return mapID;
        }
    }

    /// <summary>
    /// player datas
    /// </summary>
    public List<PlayerData> PlayerDatas
    {
        // Returns the internal list itself, so changes a caller makes to it show up in later
        // ToProtoBufClass output.
        get
        {
            return playerDatas;
        }
    }

    /// <summary>
    /// combat record
    /// </summary>
    public CombatRecord CombatRecord
    {
        get
        {
            return combatRecord;
        }
    }

    /// <summary>
    /// combat result
    /// </summary>
    public List<Result> Results
    {
        get
        {
            return results;
        }
    }

    /// <summary>
    /// get player data count
    /// </summary>
    public int GetPlayerDataCount()
    {
        return playerDatas.Count;
    }

    /// <summary>
    /// get player data
    /// </summary>
    public PlayerData GetPlayerData(int index)
    {
        // index must lie in 0..GetPlayerDataCount() - 1, or the list indexer throws
        // ArgumentOutOfRangeException.
        return playerDatas[index];
    }

    /// <summary>
    /// get final result count
    /// </summary>
    public int GetResultCount()
    {
        return results.Count;
    }

    /// <summary>
    /// get final result
    /// </summary>
    public Result GetResult(int index)
    {
        return results[index];
    }

    public CombatAttribute GetPlayerCombatAttibute(int index)
    {
        // The index is checked only by the List indexer, which throws ArgumentOutOfRangeException
        // outside 0..Count - 1.
        return playerCombatAttribs[index];
    }

    /// <summary>
    /// Builds a new protocol object on each call. Player data, rounds, results and attributes are
    /// converted one by one in list order, so their positions match the client lists.
    /// </summary>
    public com.weldanix.corgi.protocol.CombatResult ToProtoBufClass()
    {
        com.weldanix.corgi.protocol.CombatResult combatResult = new com.weldanix.corgi.protocol.CombatResult();
        combatResult.mapID = mapID;

        foreach (PlayerData playerData in playerDatas)
        {
            combatResult.playerDatas.Add(playerData.toProtobufClass());
        }

        if (combatRecord != null)
        {
            combatResult.combatRecord = combatRecord.ToProtoBufClass();
        }
        foreach (Result result in results)
        {
            combatResult.results.Add(result.ToProtoBufClass());
        }

        foreach (CombatAttribute playerAttrib in playerCombatAttribs)
        {
            combatResult.playerCombatAttribs.Add(playerAttrib.ToProtoBufClass());
        }

        // Each level-up is converted only when present, so a combat without level-ups produces no
        // avatarLevelup or weaponLevelup entries.
        if (avatarLevelup != null )
        {
            combatResult.levelup.avatarLevelup = avatarLevelup.ToProtoBufClass();
        }

        if (weaponLevelup != null)
        {
            combatResult.levelup.weaponLevelup = weaponLevelup.ToProtoBufClass();
        }

        return combatResult;
    }

    /// <summary>
    /// A null argument leaves the object unchanged. Otherwise mapID is overwritten, while players,
    /// results and attributes are appended to the current lists.
    /// </summary>
    public void FromProtoBufClass(com.weldanix.corgi.protocol.CombatResult combatResult)
    {
        if (combatResult == null)
        {
            return;
        }
        mapID = combatResult.mapID;

        foreach (var playerData in combatResult.playerDatas)
        {
            PlayerData clientPlayerData = new PlayerData();
            clientPlayerData.fromProtobufClass(playerData);
            playerDatas.Add(clientPlayerData);
        }

        // The round record is swapped for a freshly loaded one only when the protocol has one.
        // Without one, the existing record stays, which is empty on a new object.
        if(combatResult.combatRecord != null)
        {
            combatRecord = new CombatRecord();
            combatRecord.FromProtoBufClass(combatResult.combatRecord);
        }

        foreach (var result in combatResult.results)
        {
            Result clientResult = new Result();
            clientResult.FromProtoBufClass(result);
            results.Add(clientResult);
        }

        foreach (var attrib in combatResult.playerCombatAttribs)
        {
            CombatAttribute playerAttrib = new CombatAttribute();
            playerAttrib.FromProtoBufClass(attrib);
            playerCombatAttribs.Add(playerAttrib);
        }

        // The outer levelup section and each of its two parts are checked separately, because any
        // of them may be absent.
        if (combatResult.levelup != null)
        {
            if (combatResult.levelup.avatarLevelup != null)
            {
                avatarLevelup = new AvatarLevelup();
                avatarLevelup.FromProtoBufClass(combatResult.levelup.avatarLevelup);
            }

            if (combatResult.levelup.weaponLevelup != null)
            {
                weaponLevelup = new WeaponLevelup();
                weaponLevelup.FromProtoBufClass(combatResult.levelup.weaponLevelup);
            }
        }
    }

    #endregion

    /// <summary>
    /// One player's outcome of the combat: the win flag, gains, drops, remaining HP, the finishing
    /// action and the consumables used.
    /// </summary>
    public class Result
    {
        #region private data
        /// <summary>
        /// -1 means no player index has been loaded yet; FromProtoBufClass replaces it with the
        /// protocol's value.
        /// </summary>
        int playerIndex = -1;
        bool isWinner;
        int expGain;
        int validDamageCount;
        int dropMoney;
        int moneyGain;
        public Result()
        {
        }
        /// <summary>
        /// endAction stays null when the protocol result has no finishing action.
        /// </summary>
        ActionRecord endAction;
        int leftHP;
        List<CombatCostConsumable> combatCostConsumables = new List<CombatCostConsumable>();

        int skillStoneGain;

        int dropSkillStone;
        #endregion

        /// <summary>
        /// get player index
        /// </summary>
        public int PlayerIndex
        {
            get
            {
                return playerIndex;
            }
        }

        /// <summary>
        /// win or lose
        /// </summary>
        public bool IsWinner
        {
            get
            {
                return isWinner;
            }
        }

        /// <summary>
        /// player exp gain
        /// </summary>
        public int ExpGain
        {
            get
            {
                return expGain;
            }
        }

        /// <summary>
        /// valid damage count
        /// </summary>
        public int ValidDamageCount
        {
            get
            {
                return validDamageCount;
            }
        }

        /// <summary>
        /// drop money
        /// </summary>
        public int DropMoney
        {
            get
            {
                return dropMoney;
            }
        }

        /// <summary>
        /// player money gain
        /// </summary>
        public int MoneyGain
        {
            get
            {
                return moneyGain;
            }
        }

        /// <summary>
        /// player skill stone gain
        /// </summary>
        public int SkillStoneGain
        {
            get
            {
                return skillStoneGain;
            }
        }

        public int DropSkillStone
        {
            get 
            {
                return dropSkillStone;
            }
        }

        /// <summary>
        /// end action
        /// </summary>
        public ActionRecord EndAction
        {
            get
            {
                return endAction;
            }
        }

        /// <summary>
        /// player hp left
        /// </summary>
        public int LeftHP
        {
            get
            {
                return leftHP;
            }
        }

        /// <summary>
        /// combat cost consumables
        /// </summary>
        public List<CombatCostConsumable> CombatCostConsumables
        {
            get
            {
                return combatCostConsumables;
            }
        }

        /// <summary>
        /// Copies the scalar fields, and the end action if there is one, into a new protocol
        /// Result.
        /// </summary>
        public com.weldanix.corgi.protocol.CombatResult.Result ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.CombatResult.Result result = new com.weldanix.corgi.protocol.CombatResult.Result();
            result.playerIndex = playerIndex;
            result.isWinner = isWinner;
            result.expGain = expGain;
            result.validDamageCount = validDamageCount;
            result.dropMoney = dropMoney;
            result.moneyGain = moneyGain;
            result.leftHP = leftHP;
            if (endAction != null)
            {
                result.endAction = endAction.ToProtoBufClass();
            }

            result.skillStoneGain = skillStoneGain;

            result.dropSkillStone = dropSkillStone;

            return result;
        }

        /// <summary>
        /// Expects a non-null protocol Result, because its fields are read directly. endAction is
        /// created only when the protocol has one, and consumables are appended to the existing
        /// list.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.CombatResult.Result result)
        {
            playerIndex = result.playerIndex;
            isWinner = result.isWinner;
            expGain = result.expGain;
            validDamageCount = result.validDamageCount;
            dropMoney = result.dropMoney;
            moneyGain = result.moneyGain;
            leftHP = result.leftHP;

            if (result.endAction != null)
            {
                endAction = new ActionRecord();
                endAction.FromProtoBufClass(result.endAction);
            }

            foreach (var costConsumable  in result.costConsumables)
            {
                // Each protocol entry becomes a CombatCostConsumable built from its consumableID
                // and count.
                CombatCostConsumable combatCostData = new CombatCostConsumable(costConsumable.consumableID, costConsumable.count);
                combatCostConsumables.Add(combatCostData);
            }

            skillStoneGain = result.skillStoneGain;
            dropSkillStone = result.dropSkillStone;
        }
    }
}
}
