/*
 * Defines the tasks a downloader polls through IsFinished. The base task is finished at once. The
 * AB variant follows the state of an AssetCreatorBase. The Ext variant starts a WWW download in
 * its constructor and exposes the stream and its asset bundle. Each variant latches an error in
 * errOcr, so the error is logged only once.
 */
using UnityEngine;
using System;

//抽象任务实体
public class ResPrlTask
{
	public ResPrlTask(string pFilePath)
	{
		filePath = pFilePath;
	}

	public String FilePath				
	{
		get{return filePath;}
	}

	public virtual bool IsFinished()	//任务是否结束
	{
		return true;
	}
	
	private String	filePath;			//用于任务的唯一性鉴别，应为下载文件的路径（可以是本地路径，也可以是网络路径）

};

//代管任务抽象实体
public class ResPrlTaskAB : ResPrlTask
{
	public ResPrlTaskAB(string pFilePath, AssetCreatorBase pAbCrt)
	: base(pFilePath)
	{
		abCrt = pAbCrt; 
	}

	public override bool IsFinished()
	{
		// Once an error has been seen, every later call returns false without querying the creator
		// again.
		if (errOcr)
		{
			return false;
		}

		if (abCrt.GetCreateState() == AssetCreatorBase.State.Finisned)
		{
			return true;
		}
		else if (abCrt.GetCreateState() == AssetCreatorBase.State.ErrorOccurs)
		{
			Debug.LogError("Download res error: " + this.FilePath);
			errOcr = true;
		}

		return false;
	}

	private AssetCreatorBase abCrt;
	private bool	errOcr = false;
};

//后缀下载任务抽象实体
public class ResPrlTaskABExt : ResPrlTask
{
	public ResPrlTaskABExt(String url):base(url)
	{
		steam = new WWW(url);
	}

	public override bool IsFinished()
	{
		// A latched error counts as finished here, so callers must read ErrOcr to tell success
		// from failure.
		if (errOcr)
		{
			return true;
		}

		if (steam == null)
		{
			Debug.Log(null != steam);
			this.errOcr = true;
		}
		else if (steam.error != null && steam.error != String.Empty)
		{
			Debug.LogError("Download res error: " + FilePath);
			this.errOcr = true;
		}
		else if (steam.isDone)
		{
			// A download that completes without producing an asset bundle is treated as a failure.
			if(null == steam.assetBundle)
			{
				Debug.LogError("assetBundle res error: " + FilePath);
				this.errOcr = true;
			}
			else
			{
				return true;
			}
		}

		return false;
	}

	public WWW Steam
	{
		get{return steam;}
	}

	public AssetBundle AssetBundle
	{
		get	
		{ 
			// Returns null when no stream exists, and otherwise the stream's bundle.
			if (steam == null)
			{
				return null;
			}
			else
			{
				return steam.assetBundle;
			}
		}
	}	

	public bool	ErrOcr
	{
		get{return errOcr;}
	}

	private WWW steam;	
	private bool errOcr = false;	
};
