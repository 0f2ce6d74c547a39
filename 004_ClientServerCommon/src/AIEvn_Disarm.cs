/*
 * Disarm event with no AI step; only the inherited effects and record playback run.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class	AIEvn_Disarm : AIEvent
{
	public AIEvn_Disarm()
	{}
	
	protected override void DoAI()
	{}
}
