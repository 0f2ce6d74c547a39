/*
 * Logs in with a Facebook uid and token by passing the auth server host and port, client version
 * and device details to IBusiness.FacebookLogin. Execute adds a login channel chosen from the
 * running Unity platform: 1 on iPhone, 2 on Android, 0 on any other platform. WaitingResponse is
 * overridden to false.
 */
using ProtoBuf;
using WeldaNix.ClientClass;
using ClientServerCommon;
using UnityEngine;
public class FacebookLoginRequest : Request
{
	/// <summary>
	/// Copies the arguments into fields as given; the login call reads them only when Execute runs.
	/// </summary>
	public FacebookLoginRequest(string authServerHostName, int port, long uid, string token, int version, string deviceUDID, string gameInstanceUDID, string deviceType, string osVersion)
	{
		this.authServerHostName = authServerHostName;
		this.port = port;
        this.uid = uid;
        this.token = token;
        this.deviceUDID = deviceUDID;
        this.gameInstanceUDID = gameInstanceUDID;

        this.version = version;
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
		if (false == base.Execute(bsn))
			return false;
			
        int iLoginChannel = 0; // 平台渠道
        // Example: an Android build sends channel 2, while the Unity editor matches neither branch
        // and sends 0.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            iLoginChannel = 1;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            iLoginChannel = 2;
        }
        return bsn.FacebookLogin(authServerHostName, port, uid, token, version, deviceUDID, gameInstanceUDID, deviceType, osVersion, iLoginChannel, ID);
    }
	
	private string authServerHostName;
	private int port;
	private long uid;
	private string token;
	private string imageUrl;
    private string email;
    private string gender;
    private string locale;

    private int version; // 客户端版本号
    private string deviceUDID;
    private string gameInstanceUDID; // 游戏 instance id, unique for a set of game progress.
    private string deviceType;
    private string osVersion;
}
