using UnityEngine;

public class LightningBolt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// renderer.material gives this object its own material copy, so each bolt keeps a separate
		// seed.
		Material mat = renderer.material;
		mat.SetFloat("_StartSeed", Random.value * 1000);
		renderer.material = mat;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
