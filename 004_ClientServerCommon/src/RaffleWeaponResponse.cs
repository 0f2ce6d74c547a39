/*
 * Applies a weapon raffle result. New skills are added, each new weapon is initialized, the cost
 * is deducted from the chosen currency, and the shuffle dialog receives the weapons. Errors are
 * passed to that same dialog's PrcErr.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class RaffleWeaponResponse : Response
{
	private List<Weapon> newWeapon;

	private List<Skill> newSkill;

	private int currentType;

	private int moneyData;

	public RaffleWeaponResponse(int pRqstID, List<Weapon> newWeapon, List<Skill> newSkill, int currentType, int moneyData) : base(pRqstID)
	{
		this.newWeapon = newWeapon;
		this.newSkill = newSkill;
		this.currentType = currentType;
		this.moneyData = moneyData;
	}

	public RaffleWeaponResponse(int pRqstID, string err) : base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		GameMain.Inst.GetSysModule<SysUIEnv>().PauseShowEvent = true;
		if (this.newSkill != null)
		{
			PlayerCache.Inst.AddPlayerSkill(this.newSkill);
		}
		if (this.newWeapon != null && this.newWeapon.Count != 0)
		{
			AvatarData avatarData = PlayerCache.Inst.MyPlayer.AvatarData;
			using (List<Weapon>.Enumerator enumerator = this.newWeapon.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Weapon current = enumerator.Current;
					// Every returned weapon is initialized against the avatar, but only
					// newWeapon[0] is added to the player and recorded in the weapon book.
					PlayerCache.InitializeAvatarWeapon(avatarData, current, false);
				}
			}
			PlayerCache.Inst.AddWeaponToPlayer(this.newWeapon[0], false);
			PlayerCache.Inst.AddWeaponToWeaponBook(this.newWeapon[0].WeaponID);
		}
		PlayerData myPlayer = PlayerCache.Inst.MyPlayer;
		// A currentType of 1 takes moneyData from GameMoney and 2 takes it from RealMoney; any
		// other value deducts nothing. For example, type 2 with 50 lowers RealMoney by 50.
		switch(this.currentType)
		{
		case 1:
			myPlayer.GameMoney -= this.moneyData;
			break;
		case 2:
			myPlayer.RealMoney -= this.moneyData;
			break;
		}
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgWpnLtryShuffle>().SetWpns(this.newWeapon);
		return true;
	}

	protected override void PrcErr(string pErrMsg)
	{
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgWpnLtryShuffle>().PrcErr(pErrMsg);
	}
}
