/*
 * Applies a successful proficiency choice from the server to the local player. The constructor
 * keeps the granted weapons and avatar properties. Once the base check passes, Execute marks the
 * choice as made, replaces the avatar properties, adds each weapon to the player, and then
 * notifies the cartoon panel if that UI module exists.
 */
using System.Collections.Generic;

public class ChooseProficientResponse : Response
{
	private List<WeldaNix.ClientClass.Weapon> weapons;

	private WeldaNix.ClientClass.AvatarProperty avatarProperty;

	public ChooseProficientResponse(int pRqsID, List<WeldaNix.ClientClass.Weapon> weapons, WeldaNix.ClientClass.AvatarProperty avatarProperty)
		: base(pRqsID)
	{
		this.weapons = weapons;
		this.avatarProperty = avatarProperty;
	}

	public ChooseProficientResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		PlayerCache.Inst.MyPlayer.AvatarData.HasChooseProficient = true;
		PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty = this.avatarProperty;
		foreach (WeldaNix.ClientClass.Weapon current in this.weapons)
		{
			PlayerCache.Inst.AddWeaponToPlayer(current, true);
		}
		UIPnlCartoon uIModule = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlCartoon>();
		if (uIModule != null)
		{
			uIModule.OnChooseProficient();
		}
		return true;
	}
}
