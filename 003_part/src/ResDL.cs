/*
 * Collects preload tasks under rising IDs and polls them once per frame from Update. When every
 * task reports finished, it destroys this component and calls the completion callback. Until then
 * it calls the progress callback with Progress() each frame. Both callbacks and their user data
 * come from the two setters, and a missing callback is skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/**
 *	资源动态下载器
 **/

public class ResDL : MonoBehaviour
{
	//
	// Public interface
	//

	public delegate void ProgressFun(float progress, object userData);
	public delegate void ProcessFun (ResDL dl, object userData);　//完成回调
	

	public void SetProgressDelegate(ProgressFun pPrgFun, object userData)	//设置进度回调
	{
		prgFun = pPrgFun;
		prgUsd = userData;
	}

	public void SetSetProcessDelegate(ProcessFun pPrcFun, object userData)
	{
		prcFun = pPrcFun;
		prcUsd = userData;
	}

	public uint AddTask(ResPrlTask prlTask)			//添加任务
	{
		// taskID is pre-incremented from 0, so the first ID is 1. Adding the same task object
		// twice gives two separate entries.
		tskDct.Add(++taskID, prlTask);
		return taskID;
	}

	public ResPrlTask GetTask(uint tskID)
	{
		if (tskDct.ContainsKey(tskID))
		{
			return tskDct[tskID];
		}

		return null;
	}

	public bool IsFinished()		//是否全部任务均完成
	{
		// An empty dictionary counts as finished, so a downloader with no tasks completes on its
		// first Update.
		bool ret = true;
		foreach(KeyValuePair<uint, ResPrlTask> prlTask in tskDct)
		{
			if (!prlTask.Value.IsFinished())
			{
				ret = false;
			}
		}

		return ret;
	}

	public float Progress()
	{
		return 0.0f;
	}

	//
	// Private members
	//

	private ProcessFun	prcFun;
	private ProgressFun	prgFun;

	private object		prcUsd;
	private object		prgUsd;

	private uint		taskID = 0;
	private Dictionary<uint, ResPrlTask> tskDct = new Dictionary<uint, ResPrlTask>();

	//
	// Unity interface
	//
	
	// Use this for initialization
	protected void Start () 
	{
	}
	
	// Update is called once per frame
	protected void Update () 
	{
		if (IsFinished())
		{
			// The component is destroyed before the callback runs, and the callback still receives
			// this instance.
			Destroy(this);
			if (prcFun != null)
			{
				prcFun(this, prcUsd);
			}
		}
		else
		{
			if (prgFun != null)
			{
				prgFun(Progress(), prgUsd);
			}
			
		}
	}
}
