/*
 * Reads XML configuration from an AssetBundle supplied to the constructor and parses it into a
 * SecurityElement tree. Load returns null when there is no bundle or when no TextAsset of that
 * name is found. Save does nothing.
 */
using System.IO;
using System.Security;

using Mono.Xml;
using UnityEngine;

public class CfgXmlParserFromAssetBundle : ICfgParser
{
	AssetBundle assetBundle;
	public CfgXmlParserFromAssetBundle(AssetBundle assetBundle)
	{
		this.assetBundle = assetBundle;
	}

	public SecurityElement Load(string filePath)
	{
		if (assetBundle == null)
		{
			return null;
		}

		// Only the file name is used as the asset name, so "cfg/Action.xml" is looked up as
		// "Action.xml". An asset that is missing or is not a TextAsset gives null through the 'as'
		// cast.
		TextAsset textAsset = assetBundle.Load(Path.GetFileName(filePath), typeof(TextAsset)) as TextAsset;
		if (textAsset == null)
		{
			return null;
		}

		SecurityParser parser = new SecurityParser();
		parser.LoadXml(textAsset.text);
		return parser.ToXml();
	}

	public void Save(string filePath, SecurityElement e)
	{

	}
}
