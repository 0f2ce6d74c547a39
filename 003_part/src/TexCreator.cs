/*
 * Binds the generic single-object creator to Texture assets loaded by URL.
 */
using UnityEngine;

public class TexCreator : SingleObjectCreator< SingleObjectAsset< Texture >, Texture >
{
	public TexCreator( string url ):base( url )
	{
	}
}
