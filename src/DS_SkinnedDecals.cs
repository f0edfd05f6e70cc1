/*
 * Skinned decals container that overrides the base class's factory hook so its skinned mesh
 * renderers are created as the DS_SkinnedDecalsMeshRenderer subclass.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_SkinnedDecals : SkinnedDecals
{
	#region Methods

	// .............................................................................................................................
	protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject( GameObject a_GameObject ) 
	{
		// AddComponent attaches a new instance to the given object and returns it as the base type
		// the hook expects.
		SkinnedDecalsMeshRenderer skinnedDecalsMeshRenderer = a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>() ;
		return skinnedDecalsMeshRenderer ;
	}

	#endregion // Methods
}
