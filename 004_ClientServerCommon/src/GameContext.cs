/*
 * Holds client-side state that one screen sets and a later screen reads. This includes query and
 * display flags, the current combat's type, GUID and return account, and the UI panel (with
 * optional data) to show by default when the main menu takes over. It also keeps a cache of
 * follower work lists keyed by player account ID. The cache can be read, replaced whole, or merged
 * one follower at a time. Every other member is a plain field with a getter and setter, with no
 * checks and no side effects.
 */
using System;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;


/// <summary>
/// GameContext
/// </summary>
public class GameContext
{


    /// <summary>
    /// 启动时就需要查询道具数据
    /// </summary>
    private bool needQueryFacadeGoods = true;

    /// <summary>
    /// Starts true and changes only through this setter; nothing in this class clears it.
    /// </summary>
    public bool NeedQueryFacadeGoods
    {
        get { return needQueryFacadeGoods; }
        set { needQueryFacadeGoods = value; }
    }

    /// <summary>
    /// 当下次调用OnRequestOpponentActor的时候将会延迟mFreshOpponentDelayTime，在等待界面呆久一点
    /// </summary>
    private int refreshOpponentDelayTime;


    /// <summary>
    /// Only stored here; it defaults to 0, which means no extra delay until something assigns a
    /// value.
    /// </summary>
    public int RefreshOpponentDelayTime
    {
        set { refreshOpponentDelayTime = value; }
        get { return refreshOpponentDelayTime; }
    }


    /// <summary>
    /// 当前的战斗类型
    /// </summary>
    private int currentCombatType;

    public int CurrentCombatType
    {
        get { return currentCombatType; }
        set { currentCombatType = value; }
    }

    /// <summary>
    /// 是否有神在对手角色的上面
    /// </summary>
    private bool oppHasMaster;

    public bool OppHasMaster
    {
        get { return oppHasMaster; }
        set { oppHasMaster = value; }
    }

    /// <summary>
    /// 当前
    /// </summary>
    private Guid cmbGuid;

    public Guid CombatGuid
    {
        set { cmbGuid = value; }
        get { return cmbGuid; }
    }

    /// <summary>
    /// 退出战斗之后，回到谁的界面，
    /// 如果值等于自己，那么返回自己的UIMainMenu界面
    /// 如果值等于对方，那么进入对方的UIMainMenu界面，并且盗贼角色
    /// 如果值等于0，则认为出现异常，退出返回自己的UIMainMenu界面
    /// </summary>
    private int accountIDForCombatRelease;

    /// <summary>
    /// Defaults to 0, which the field's note treats as the error case, so a combat that never sets
    /// it returns to the player's own main menu.
    /// </summary>
    public int AccountIDForCombatRlease
    {
        get { return accountIDForCombatRelease; }
        set { accountIDForCombatRelease = value; }
    }


    /// <summary>
    /// Passes null as the additional data, so any data left from an earlier call is cleared along
    /// with the new UI type.
    /// </summary>
    public void SetDefaultMainMenuPanel(int uiType)
    {
        SetDefaultMainMenuPanel(uiType, null);
    }

    /// <summary>
    /// Both fields are written together, so a new UI type never carries data that was attached to a
    /// previous request.
    /// </summary>
    public void SetDefaultMainMenuPanel(int uiType, object additionData)
    {
        defaultMainMenuUI = uiType;
        defaultMainMenuAddtionalData = additionData;
    }

    /// <summary>
    /// 默认显示的界面，在上一个界面发出切换当前界面的请求，
    /// 而在实际上这将会导致正在停留的界面关闭的时候，
    /// 会默认切换为EUIType.UIMainMenu界面。
    /// 此时将会导致刚跳转的界面打开，然后又被
    /// EUIType.UIMainMenu界面覆盖的问题。
    /// 为了解决这个问题所加的一个临时性的变量
    /// 
    /// 注意，这个问题除了在通知SwitchToOtherUI的时候指定，
    /// 还可以在对应的界面打开的时候，通知界面调用SwitchToOtherUI
    /// </summary>
    private int defaultMainMenuUI;

    public int DefaultMainMenuUI
    {
        get { return defaultMainMenuUI; }
        set { defaultMainMenuUI = value; }
    }

    private object defaultMainMenuAddtionalData;

    public object DefaultMainMenAddtionalData
    {
        get { return defaultMainMenuAddtionalData; }
        set { defaultMainMenuAddtionalData = value; }
    }

    /// <summary>
    /// Defaults to true, so the bottom button bar is shown until a caller hides it.
    /// </summary>
    private bool isFunctionBarshown = true;
    /// <summary>
    /// 是否显示下方的按钮区域
    /// </summary>
    public bool IsFunctionBarShown
    {
        get { return isFunctionBarshown; }
        set { isFunctionBarshown = value; }
    }


    /// <summary>
    /// 记录随机宝藏生成需要填写的ID
    /// </summary>
    private int specificRandomRivalListID;
    public int SpecificRandomRivalListID
    {
        get
        {
            return specificRandomRivalListID;
        }
        set
        {
            specificRandomRivalListID = value;
        }
    }

    /// <summary>
    /// 记录战报ID
    /// </summary>
    private int specificCombatRecordID;
    public int SpecificCombatRecordID
    {
        get
        {
            return specificCombatRecordID;
        }
        set
        {
            specificCombatRecordID = value;
        }
    }

    /// <summary>
    /// 记录抽奖武器的ID
    /// </summary>
    private int specificRaffleWeaponID;

    public int SpecificRaffleWeaponID
    {
        get
        {
            return specificRaffleWeaponID;
        }
        set
        {
            specificRaffleWeaponID = value;
        }
    }

    /// <summary>
    /// playerAccountId,Follower
    /// </summary>
    private Dictionary<int, List<FollowerWorkInfo>> cachedPlayerFollowerList = new Dictionary<int, List<FollowerWorkInfo>>();

    /// <summary>
    /// Returns null, not an empty list, for an account that was never cached. Callers can therefore
    /// tell "not cached" apart from "cached with no followers".
    /// </summary>
    public List<FollowerWorkInfo> GetCachedPlayerFollowerList(int accountID)
    {
        if (!cachedPlayerFollowerList.ContainsKey(accountID))
        {
            return null;
        }

        return cachedPlayerFollowerList[accountID];
    }

    /// <summary>
    /// Adds or replaces the list for the account. The List itself is stored, so later merges
    /// through UpdateCatchPlayerFollower append to the same list object the caller passed in.
    /// </summary>
    public void CachePlayerFollowerList(int accountID, List<FollowerWorkInfo> followerlist)
    {
        if (cachedPlayerFollowerList.ContainsKey(accountID))
        {
            cachedPlayerFollowerList[accountID] = followerlist;
        }
        else
        {
            cachedPlayerFollowerList.Add(accountID, followerlist);
        }
    }

    /// <summary>
    /// Merges one follower into an already cached list. It does nothing when the account has no
    /// cached list or newFollower is null, so it never creates a cache entry.
    /// </summary>
    public void UpdateCatchPlayerFollower(int accountID, FollowerWorkInfo newFollower)
    {
        if (!cachedPlayerFollowerList.ContainsKey(accountID))
        {
            return;
        }

        if (newFollower == null)
        {
            return;
        }

        List<FollowerWorkInfo> list = cachedPlayerFollowerList[accountID];
        for (int i = 0; i < list.Count; i++)
        {
            // Entries match on the master follower unit's social game account ID. A match copies
            // only the six timing and reward fields below and then stops, so at most one entry is
            // updated.
            if (list[i].MasterFollowerUnit.SocialUnit.GameAccountID == newFollower.MasterFollowerUnit.SocialUnit.GameAccountID)
            {
                FollowerWorkInfo workInfo = list[i];
                workInfo.TimeDuration = newFollower.TimeDuration;
                workInfo.RewardOfTurn = newFollower.RewardOfTurn;
                workInfo.StartWorkTime = newFollower.StartWorkTime;
                workInfo.EndWorkTime = newFollower.EndWorkTime;
                workInfo.GatherMoment = newFollower.GatherMoment;
                workInfo.StolenReward = newFollower.StolenReward;
                return;
            }
        }
        // With no matching entry, the new follower is appended, growing the cached list by one.
        list.Add(newFollower);
    }
}
