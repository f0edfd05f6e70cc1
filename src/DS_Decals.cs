/*
 * Decals container that overrides the base class's factory hook so its mesh renderers are created
 * as the DS_DecalsMeshRenderer subclass.
 */
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_Decals : Decals
{
	#region Methods

	// .............................................................................................................................
	protected override DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject( GameObject a_GameObject ) 
	{
		// AddComponent attaches a new instance to the given object and returns it as the base
		// type.
		DecalsMeshRenderer decalsMeshRenderer = a_GameObject.AddComponent<DS_DecalsMeshRenderer>() ;
		return decalsMeshRenderer ;
	}

	#endregion // Methods
}
