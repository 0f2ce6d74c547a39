/*
 * Request objects capture a call's arguments when built and hand them to an IBusiness in Execute.
 * Each Execute first calls base.Execute and returns false without touching the business object if
 * that fails. Otherwise it returns the business method's own result and passes the request's ID as
 * the callback number, which the business echoes in its response. The two login requests also
 * report WaitingResponse as false.
 */
using com.weldanix.corgi.protocol;
using System.Net.Sockets;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// Adds nothing to Request, so only its base behaviour applies.
/// </summary>
public class GenericRequest : Request
{
	public GenericRequest()
	{
	}
}

public class CreateAccountRequest : Request
{
	public CreateAccountRequest(string pAuthSrvIP, int pAuthSrvPort, string pAcc, string udid, string gameInstancesUDID)
	{
		this.authSrvIP = pAuthSrvIP;
		this.authSrvPort = pAuthSrvPort;
		this.acc = pAcc;
		this.uDID = udid;
		this.gameInsUDID = gameInstancesUDID;
	}
	/// <summary>
	/// Appends only the account name to the base description.
	/// </summary>
	public override string ToString()
	{
		return string.Format("{0} Acc:{1}", base.ToString(), this.acc);
	}
	public override bool Execute(IBusiness bsn)
	{
		if (!base.Execute(bsn))
		{
			return false;
		}
		// Platform code sent to the business: 1 on the iPhone player, 2 on the Android player, 0
		// anywhere else, including the Unity editor.
		int platform = 0;
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
		{
			platform = 1;
		}
		else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			platform = 2;
		}
		return bsn.CreatAccount(authSrvIP, authSrvPort, acc, uDID, gameInsUDID, platform, ID);
	}

	private string authSrvIP;
	private int authSrvPort;
	private string acc;
	private string uDID;
	private string gameInsUDID;
}


public class LoginRequest : Request
{
	#region Private members
	private string srvIP;
	private int	 srvPort;
	private string acc;
	private string pwd;
	private int ver;
	private string uDID;
	private string gameInsUDID;
	private string dvcType;
	private string osVersion;
	#endregion

	/// <summary>
	/// Keeps every argument as given until Execute passes it on; nothing is checked here.
	/// </summary>
	public LoginRequest(string pSrvIP, int pSrvPort, string pAcc, string pPwd, int pVer, string udid, string gameInstanceUDID, string deveceType, string osVersion)
	{
		this.srvIP = pSrvIP;
		this.srvPort = pSrvPort;
		this.acc = pAcc;
		this.pwd = pPwd;
		this.ver = pVer;
		this.uDID = udid;
		this.gameInsUDID = gameInstanceUDID;
		this.dvcType = deveceType;
		this.osVersion = osVersion;
	}
	public override bool WaitingResponse
	{
		get
		{
			return false;
		}
	}
	public override bool Execute(IBusiness bsn)
	{
		if (!base.Execute(bsn))
		{
			return false;
		}
		// Same platform codes as CreateAccountRequest: 1 for the iPhone player, 2 for Android,
		// otherwise 0.
		int platform = 0;
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
		{
			platform = 1;
		}
		else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			platform = 2;
		}
		return bsn.Login(this.srvIP, this.srvPort, this.acc, this.pwd, this.ver, this.uDID, this.gameInsUDID, this.dvcType, this.osVersion, platform, this.ID);
	}
}

public class TencentLoginRequest : Request
{
	#region Private members
	private string authServerHostName;
	private int port;
	/// <summary>
	/// Stored unsigned; Execute passes it to a long parameter, which holds every uint value
	/// unchanged.
	/// </summary>
	private uint uin;
	private byte[] sigData;
	private int gender;
	private int age;
	private int faceID;
	private string nickName;
	private string displayName;
	private List<int> qqPriviledge;
	private int version;
	private string udid;
	private string gameInstanceUDID;
	private string deviceType;
	private string osVersion;
	#endregion

	public TencentLoginRequest(string authServerHostName, int port, uint uin, byte[] sigData, int gender, int age, int faceID, string nickName, string displayName, List<int> qqPriviledge, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion)
	{
		this.authServerHostName = authServerHostName;
		this.port = port;
		this.uin = uin;
		this.sigData = sigData;
		this.gender = gender;
		this.age = age;
		this.faceID = faceID;
		this.nickName = nickName;
		this.displayName = displayName;
		this.qqPriviledge = qqPriviledge;
		this.version = version;
		this.udid = udid;
		this.gameInstanceUDID = gameInstanceUDID;
		this.deviceType = deviceType;
		this.osVersion = osVersion;
	}

	public override bool WaitingResponse
	{
		get
		{
			return false;
		}
	}
	public override bool Execute(IBusiness bsn)
	{
		if (!base.Execute(bsn))
		{
			return false;
		}
		int platform = 0;
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
		{
			platform = 1;
		}
		else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
		{
			platform = 2;
		}
		// Passes every stored field on in order, with the platform code and the request ID last.
		return bsn.QQLogin(this.authServerHostName, this.port, this.uin, this.sigData, this.gender, this.age, this.faceID, this.nickName, this.displayName, this.qqPriviledge, this.version, this.udid, this.gameInstanceUDID, this.deviceType, this.osVersion, platform, this.ID);
	}
}
