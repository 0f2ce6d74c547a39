/*
 * Parses the text that ResWrapper.LoadTextAsset returns for a path into a SecurityElement tree
 * with SecurityParser. The result is returned directly and nothing is cached. Save does nothing.
 */
using System.Security;

using Mono.Xml;
using UnityEngine;

public class CfgXmlParserFromResource : ICfgParser
{
    public CfgXmlParserFromResource()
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
