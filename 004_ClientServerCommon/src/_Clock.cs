/*
 * Delay objects polled by their owner: IsOver tells when a delay ends, and Callback passes the two
 * stored user values to the delegate.
 */
using System;
using UnityEngine;

// ------------------------------------------------------------------
// Delay Object

public abstract class	DlyObj
{
	public delegate void	DelayCb(object userData0, object userData1);
	protected DelayCb	dlyCb;
	protected object	userData0;
	protected object	userData1;
	
	public abstract bool	IsOver();

	public virtual void Callback()
	{
		if	(dlyCb	!=	null)
		{
			dlyCb(userData0, userData1);
		}
	}

	protected DlyObj()
	{}
}

// delayed by time
public class DlyTime : DlyObj
{	
	protected float	time;
	protected float dlyTime;

	public DlyTime(float pDlyTime, DelayCb cb=null, object usd0=null, object usd1=null)
	{
		time = 0f;
		dlyTime  = pDlyTime;
		
		dlyCb = cb;
		userData0 = usd0;
		userData1 = usd1;
	}

	public override bool	IsOver()
	{
		// Time accumulates on each call, so IsOver must be polled once per frame; the delay ends
		// only once the sum is strictly greater than it.
		time += Time.deltaTime;
		return (time > dlyTime);
	}
}
