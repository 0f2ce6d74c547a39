/// <summary>
/// Asks the auth server for the manifest of the current client and config versions.
/// </summary>
public class CheckVersionRequest : Request
{
	public CheckVersionRequest(string authServerHostName, int port, int resourceVersion, int version, string udid, string deviceType, string osVersion, int device, int channelID)
	{
		this.authServerHostName = authServerHostName;
		this.port = port;
		this.resourceVersion = resourceVersion;
		this.version = version;
		this.udid = udid;
		this.deviceType = deviceType;
		this.osVersion = osVersion;
		this.device = device;
		this.channelID = channelID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		// No game instance id exists yet at this point; the login requests send it empty too.
		return bsn.QueryManifest(authServerHostName, port, resourceVersion, version, udid, string.Empty, deviceType, osVersion, device, channelID, ID);
	}

	private string authServerHostName;
	private int port;
	private int resourceVersion;
	private int version;
	private string udid;
	private string deviceType;
	private string osVersion;
	private int device;
	private int channelID;
}
