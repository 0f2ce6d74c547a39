/*
 * Binds the generic single-object creator to Material assets loaded by URL.
 */
using UnityEngine;

public class MaterialCreator : SingleObjectCreator< SingleObjectAsset< Material >, Material >
{
	public MaterialCreator( string url ):base( url )
	{
	}
}
