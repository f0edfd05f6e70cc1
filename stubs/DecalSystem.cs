// Stand-in for the Edelweiss Decal System (a renderer): the base types that the DS_ scripts derive from,
// and the call with which the system makes the mesh renderer of a decals object. No mesh is built.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour
	{
	}

	public class DecalProjectorGroup : MonoBehaviour
	{
	}

	public class SkinnedDecalProjectorComponent : MonoBehaviour
	{
	}

	public class SkinnedDecalProjectorGroup : MonoBehaviour
	{
	}

	public class DecalsMeshRenderer : MonoBehaviour
	{
	}

	public class SkinnedDecalsMeshRenderer : MonoBehaviour
	{
	}

	public abstract class Decals : MonoBehaviour
	{
		protected abstract DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject (GameObject a_GameObject);

		public DecalsMeshRenderer MakeMeshRenderer () => AddDecalsMeshRendererComponentToGameObject (new GameObject ("Decals Mesh Renderer"));
	}

	public abstract class SkinnedDecals : MonoBehaviour
	{
		protected abstract SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject (GameObject a_GameObject);

		public SkinnedDecalsMeshRenderer MakeMeshRenderer () => AddSkinnedDecalsMeshRendererComponentToGameObject (new GameObject ("Skinned Decals Mesh Renderer"));
	}
}
