/*
 * Loads a configuration by taking the text that ResWrapper.LoadTextAsset returns for the path and
 * parsing it as XML into a SecurityElement tree. Save does nothing.
 */
using System.Security;

using Mono.Xml;
using UnityEngine;

public class CfgXmlParser : ICfgParser
{
    public CfgXmlParser()
    {
       
    }

    public SecurityElement Load(string filePath)
	{
        SecurityParser parser = new SecurityParser();
        parser.LoadXml(ResWrapper.LoadTextAsset(filePath));

        return parser.ToXml();
	}

    public void Save(string filePath, SecurityElement e)
    {
       
    }
}
