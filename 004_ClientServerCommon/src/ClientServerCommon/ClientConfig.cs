/*
 * Holds client start-up settings read from a ClientConfig element: publisher, server address and
 * port, config version, app credentials, social sharing settings, feature switches and per-device
 * download paths for the game config. Load reads the text of each child element, chosen by tag,
 * into a private field, and the getters only return those fields. Download paths are kept as
 * device-type and path pairs and are looked up on demand.
 */
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
	public class ClientConfig : ConfigBase
	{

		public ClientConfig():base(3)
		{
		}

        private int publisher;
		public int Publisher
		{
			get
            {
                return this.publisher;
            }
		}

        private string serverIP = string.Empty;
        public string ServerIP
		{
			get
            {
                return this.serverIP;
            }
		}

        private int serverPort;
		public int ServerPort
		{
			get
            {
                return this.serverPort;
            }
		}

        /// <summary>
        /// Stored as a list of pairs rather than a dictionary, so repeated device types are all
        /// kept. GetGameConfigDownloadPath returns the first path added for a device type, or an
        /// empty string when none matches.
        /// </summary>
        private List<KeyValuePair<int, string>> gameConfigDownloadPaths = new List<KeyValuePair<int, string>>();
        public string GetGameConfigDownloadPath(int deviceType)
        {
            foreach (KeyValuePair<int, string> kvp in this.gameConfigDownloadPaths)
            {
                if (kvp.Key == deviceType) return kvp.Value;
            }
            return string.Empty;
        }

        private int gameConfigVersion;
        public int GameConfigVersion
		{
			get
            {
                return this.gameConfigVersion;
            }
		}

        /// <summary>
        /// appID and secret have no initializer, so they stay null when their tags are missing,
        /// while the string fields below start as empty strings.
        /// </summary>
        private string appID;
        public string AppID
		{
			get
            {
                return this.appID;
            }
		}

        private string secret;
        public string Secret
		{
			get
            {
                return this.secret;
            }
		}

        private string facebookAppID = string.Empty;
		public string FacebookAppID
		{
            get
            {
                return this.facebookAppID;
            }
		}

        private string facebookPermision = string.Empty;
		public string FacebookPermision
		{
            get
            {
                return this.facebookPermision;
            }
		}

        private string facebookImageUrl = string.Empty;
		public string FacebookImageUrl
		{
            get
            {
                return this.facebookImageUrl;
            }
		}

        private string microBlogAddress = string.Empty;
		public string MicroBlogAddress
		{
            get
            {
                return this.microBlogAddress;
            }
		}

        private bool showMainBundleVersion;
		public bool ShowMainBundleVersion
		{
            get
            {
                return this.showMainBundleVersion;
            }
        }

        private bool useApplePay;
		public bool UseApplePay
		{
            get
            {
                return this.useApplePay;
            }
        }

        // The offline mode: LocalBusiness answers the requests instead of the servers.
        private bool useLocalBusiness;
        public bool UseLocalBusiness { get { return this.useLocalBusiness; } }

        /// <summary>
        /// Tags not listed in the switch are ignored. Each scalar setting overwrites its field and
        /// passes the field's current value as the fallback argument, so when a tag appears twice
        /// the later element wins. Download paths are appended instead, so calling Load again adds
        /// more pairs.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "ClientConfig")
                return;
            if (element.Children == null)
                return;
            foreach (SecurityElement child in element.Children)
            {
                switch (child.Tag)
                {
                    // The ProductOperator tag fills the field that is exposed as Publisher.
                    case "ProductOperator":
                        this.publisher = TypeNameContainer<_ProductPublisher>.Parse(child.Text, this.publisher);
                        break;
                    case "ServerIP":
                        this.serverIP = StrParser.ParseStr(child.Text, this.serverIP);
                        break;
                    case "ServerPort":
                        this.serverPort = StrParser.ParseDecInt(child.Text, this.serverPort);
                        break;
                    case "GameConfigVersion":
                        this.gameConfigVersion = StrParser.ParseDecInt(child.Text, this.gameConfigVersion);
                        break;
                    case "AppID":
                        this.appID = StrParser.ParseStr(child.Text, this.appID);
                        break;
                    case "Secret":
                        this.secret = StrParser.ParseStr(child.Text, this.secret);
                        break;
                    case "FacebookAppID":
                        this.facebookAppID = StrParser.ParseStr(child.Text, this.facebookAppID);
                        break;
                    case "FacebookPermision":
                        this.facebookPermision = StrParser.ParseStr(child.Text, this.facebookPermision);
                        break;
                    case "FacebookImageUrl":
                        this.facebookImageUrl = StrParser.ParseStr(child.Text, this.facebookImageUrl);
                        break;
                    case "MicroBlogAddress":
                        this.microBlogAddress = StrParser.ParseStr(child.Text, this.microBlogAddress);
                        break;
                    case "ShowMainBundleVersion":
                        this.showMainBundleVersion = StrParser.ParseBool(child.Text, this.showMainBundleVersion);
                        break;
                    case "UseApplePay":
                        this.useApplePay = StrParser.ParseBool(child.Text, this.useApplePay);
                        break;
                    case "UseLocalBusiness":
                        this.useLocalBusiness = StrParser.ParseBool(child.Text, this.useLocalBusiness);
                        break;
                    case "GameConfigDownloadPath":
                        // The device type is read from the DeviceType attribute and the path from
                        // the element text. 0 is passed as the second argument for the device type
                        // and an empty string for the path.
                        int deviceType = TypeNameContainer<_DeviceType>.Parse(child.Attribute("DeviceType"), 0);
                        string path = StrParser.ParseStr(child.Text, string.Empty);
                        this.gameConfigDownloadPaths.Add(new KeyValuePair<int, string>(deviceType, path));
                        break;
                }
            }
        }
    }
}
