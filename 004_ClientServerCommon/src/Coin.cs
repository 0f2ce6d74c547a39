/*
 * Clickable coin. Init arms a lifetime timer and the callbacks. Update enables picking once the
 * button animation stops and kills the coin when the timer ends. A dead coin shrinks for 0.5 s
 * before Release reports it through the destroy callback and destroys its GameObject. Picking
 * fires the pick callback once, plays feedback and then kills the coin the same way.
 */
using WeldaNix;
using WeldaNix.ClientClass;

using UnityEngine;

using ClientServerCommon;

public class	Coin : MonoBehaviour
{
	protected UIButton3D	cnBtn;
	protected DlyTime		dlyTime;
	protected int			gold;
	protected	int			psInx;					
	
	protected	DestroyCb		dCb;
	protected	PickCb			pickedCallBack;
	
	protected bool			picked = false;
	protected Vector3		lcScale;

	protected int state = STATE.LIVE;
	protected float deadDly = 0.5f;
	
	protected class STATE
	{
		public const int LIVE = 0;
		public const int DEAD = 1;
	}
	
	public delegate void	DestroyCb(Coin	cn);
	public delegate void	PickCb(Coin		cn);
	
	public void		Init(float	dly, int pGold, int pPsIdx, DestroyCb cb, PickCb pickCb)
	{
		gold = pGold;
		
		dlyTime = new DlyTime(dly, null, 0, 0);
		dCb = cb;
		
		psInx = pPsIdx;
		pickedCallBack = pickCb;
		
		cnBtn = gameObject.GetComponentInChildren<UIButton3D>();
		cnBtn.scriptWithMethodToInvoke = this;
		// Left empty here; Update switches it to OnPick only after the button's animation has
		// stopped.
		cnBtn.methodToInvoke = string.Empty;
	}
	
	public int	PsInx
	{ get { return psInx; } }
	public int	Gold
	{ get { return gold; } }
	
	protected void	Update()
	{
		if (state == STATE.LIVE)
		{
			if (cnBtn.methodToInvoke == string.Empty && !cnBtn.animation.isPlaying)
			{
				cnBtn.methodToInvoke = "OnPick";
			}
			
			if (dlyTime.IsOver())
			{
				Dead();
			}
		}
		else if (state == STATE.DEAD)
		{
			deadDly -= Time.deltaTime;
			// The coin shrinks linearly from the saved scale, since its scale is lcScale * deadDly
			// / 0.5: at deadDly 0.25 it is half size, and at 0 it has zero size.
			if (deadDly <= 0f)
			{
				deadDly = 0f;
				Release();
			}
			
			cnBtn.transform.localScale = new Vector3(
				lcScale.x / 0.5f * deadDly, 
				lcScale.y / 0.5f *deadDly,
				1f);
		}
	}

	protected void OnPick(UIButton3D btn)
	{
		// picked stops a second pick from firing pickedCallBack again.
		if (picked)	return;
		
		picked = true;
		pickedCallBack(this);
		
		// 播放金币获取特效
		SysFx	fx = GameMain.Inst.GetSysModule<SysFx>();
		fx.PlayPfx("p_coin_click", btn.gameObject, true);
		fx.PlaySound("Common_Skill", false, 1f);
		
		fx.PopExpText(btn.transform.position+ 
						new Vector3(0, btn.collider.bounds.size.y+15, -0.1f),
						UIUtility.GetTextColorTag(GameDefines.uiCnTxtClr)
						+ "+ " + Gold 
						+ " " + ClientServerCommon.ConfigDatabase.stringsConfig.
						GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange,
								  "UIDlgPurchaseExchange_Text_Gold"));

		Dead();
	}

	protected void Release()
	{
		if (dCb != null)
		{ dCb(this); }
		Destroy(gameObject);
	}
	
	protected void Dead()
	{
		state = STATE.DEAD;
		lcScale = cnBtn.transform.localScale;
	}
}
