/*
 * Binds the generic single-object creator to AnimationClip assets loaded by URL.
 */
using UnityEngine;

public class AnimClipCreator : SingleObjectCreator< SingleObjectAsset< AnimationClip >, AnimationClip >
{
	public AnimClipCreator( string url ):base( url )
	{
	}
}
