/*
 * Implements ICfgParser without doing any work: Load returns null and Save does nothing.
 */
using System.Security;

using UnityEngine;

public class CfgBinaryParser : ICfgParser
{
    public CfgBinaryParser()
    {
       
    }

    public SecurityElement Load(string filePath)
	{
        return null;
	}

    public void Save(string filePath, SecurityElement e)
    {
       
    }
}
