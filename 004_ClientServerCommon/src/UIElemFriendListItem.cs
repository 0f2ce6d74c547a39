/*
 * Shows one player row in a list, filling in the name, avatar, level, battle power and follower
 * count from the Friend's social unit. Initialize wires the border button to a caller's method
 * with this item as Data, and SetData fills or hides the row, asking PlayerCache about friend,
 * pending-friend and combat-count state.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIElemFriendListItem : MonoBehaviour
{
    private Friend friendData;
    private bool isFriend = false;

    public UIButton borderBtn;
    public UIButton titleCtrl;
    public UIButton platformIcon;
    public UIElemAvatarIcon avatarIcon;
    public UIBox levelCtrl;
    public UIBox battlePowerCtrl;
    public UIBox slaveCountCtrl;
    public UIButton stateCtrl;

    public SpriteText cmmName;

    public void Initialize(MonoBehaviour scriptWithMethodToInvoke, string methodToInvoke)
    {
        borderBtn.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        borderBtn.methodToInvoke = methodToInvoke;
        borderBtn.Data = this;
    }
    public Friend FriendData
    {
        get
        {
            return this.friendData;
        }
    }
    public bool IsFriend
    {
        get
        {
            return this.isFriend;
        }
    }
    /// <summary>
    /// A null friend stores null and hides the whole row. IsFriend is true when PlayerCache's
    /// friend search does not return -1. QQ friends get the platform icon and their name in
    /// titleCtrl; other players get the name in cmmName, and the other name field is emptied.
    /// </summary>
    public void SetData(Friend friendData, bool isQQFriend)
    {
        this.friendData = friendData;
        if (friendData == null)
        {
            Hide(true);
            return;
        }

        Hide(false);
        isFriend = !(PlayerCache.Inst.SearchFriend(friendData.SocialUnit.GameAccountID) == -1);
        this.platformIcon.Hide(!isQQFriend);
        if (isQQFriend)
        {
            this.titleCtrl.Text = PlayerCache.GetPlayerName(friendData.SocialUnit);
            this.cmmName.Text = string.Empty;
        }
        else
        {
            this.cmmName.Text = PlayerCache.GetPlayerName(friendData.SocialUnit);
            this.titleCtrl.Text = string.Empty;
        }
        this.avatarIcon.SetData(friendData.SocialUnit);
        this.levelCtrl.Text = friendData.SocialUnit.Level.ToString();
        this.battlePowerCtrl.Text = PlayerCache.GetBattlePowerString(friendData.SocialUnit.BattlePower);
        this.slaveCountCtrl.Text = friendData.SocialUnit.FollowerCount.ToString();

        // The state control is hidden for pending friends and for accounts with a combat count of
        // one or more, and shown otherwise.
        if (PlayerCache.Inst.SearchPendingFriend(friendData.SocialUnit.GameAccountID) != -1)
        {
            stateCtrl.Hide(true);
        }
        else
        {
            stateCtrl.Hide((PlayerCache.Inst.GetFriendCombatCountByID(friendData.SocialUnit.GameAccountID) >= 1));
        }
    }
    /// <summary>
    /// tf true deactivates the game object and all its children; false activates them.
    /// </summary>
    public void Hide(bool tf)
    {
        this.gameObject.SetActiveRecursively(!tf);
    }
    public void ClearData()
    {
        this.avatarIcon.ClearData();
        this.titleCtrl.Text = string.Empty;
        this.battlePowerCtrl.Text = string.Empty;
        this.levelCtrl.Text = string.Empty;
        this.platformIcon.Hide(true);
    }
}
