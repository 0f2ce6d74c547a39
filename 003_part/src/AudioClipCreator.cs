/*
 * Binds the generic single-object creator to AudioClip assets loaded by URL.
 */
using UnityEngine;

public class AudioClipCreator : SingleObjectCreator< SingleObjectAsset< AudioClip >, AudioClip >
{
	public AudioClipCreator( string url ):base( url )
	{
	}
}
