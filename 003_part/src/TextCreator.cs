/*
 * Binds the generic single-object creator to TextAsset assets loaded by URL.
 */
using UnityEngine;

public class TextCreator : SingleObjectCreator< SingleObjectAsset< TextAsset >, TextAsset >
{
	public TextCreator( string url ):base( url )
	{
	}
}
