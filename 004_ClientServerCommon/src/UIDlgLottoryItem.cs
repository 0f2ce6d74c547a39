/*
 * Lottery dialog; Initialize looks up the panel's CloseBtn control and routes its click, by method
 * name, to OnClose, which hides the dialog.
 */
using ClientServerCommon;
using UnityEngine;

public class UIDlgLottoryItem : UIModule 
{
	public UIDlgLottoryItem()
	{

	}

	public override bool Initialize()
	{
		if(!base.Initialize())
			return false;

        // Looked up by name, so the panel must contain a control called CloseBtn.
        UIButton closeBtn = pnl.FindCtrl<UIButton>("CloseBtn");

		closeBtn.scriptWithMethodToInvoke = this;
        closeBtn.methodToInvoke = "OnClose";

		return true;
	}





	#region Lottory

	protected void LottoryReset()
	{ 
	}

	protected void LottoryDeal()
	{ 
	}

	protected void LottoryStart()
	{ 
	}

	protected void LottorySelect()
	{ 
	}

	#endregion




	#region UI events

	protected void OnClickDeal(UIButton button)
	{ 
	}

	protected void OnClickStart(UIButton button)
	{ 
	}

	protected void OnClickItem(UIButton button)
	{ 
	}


	protected void OnClose(UIButton button)
	{
		Hide();
	}

	#endregion



}
