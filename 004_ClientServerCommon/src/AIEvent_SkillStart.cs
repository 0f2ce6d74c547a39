/*
 * Skill-start event whose DoAI reads evnTrg.Value as an ID. A GoodItem asset pops an item icon,
 * and any other ID lets its CombatTurn decide the popup.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

// 技能开始 
public class AIEvent_SkillStart : AIEvent
{
	public AIEvent_SkillStart()
	{}
	
	protected override void	DoAI()
	{
		int	cmbID = evnTrg.Value;

		SysFx sf = GameMain.Inst.GetSysModule<SysFx>();
		
		if (ClientServerCommon.IDSeg.ToAssetType(cmbID) == ClientServerCommon.IDSeg._AssetType.GoodItem)
		{
			 sf.PopItemIcon(actRole.Trans.position, cmbID);
			return;
		}
	
		CombatTurn	ct = ConfigDatabase.actionConfig.GetCombatTurnByID(cmbID);
		if (ct == null)		return;

		// SkillType 2 pops the actor's skill icon with its level, and 1 pops text plus a
		// battle-bar popup; any other type shows nothing.
		if (ct.SkillType == 2)	// 技能
		{
			WeldaNix.ClientClass.Skill	s=actRole.AvtDt.GetSkillByID(ct.ID);
			if (s != null)
			{
				sf.PopSkillIcon(actRole.Trans.position, 
					s.SkillID, s.Level);	
			}
		}
		else if (ct.SkillType == 1)	// 法术
		{
			UIPnlBattleBar	us = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBar>();

			sf.PopSkillText(actRole.Trans.position);
			sf.PopSkill(us.skillPos.transform.position, ct.ID, actRole.IsLeft);
		}
	}
}
