using UnityEngine;

public class CrsheCar_arj : MonoBehaviour
{
	// Use this for initialization

	void Start ()
	{
	

	}

	// Update is called once per frame
	void Update ()
	{
	
	}





	void OnCollisionEnter (Collision obj)
	{
		print (obj.gameObject.tag + "aaaaaaaaaaaa"+name);
		// Only contact with an object tagged Player counts as a crash; other tags are just logged.
		if (obj.gameObject.tag == "Player") {
			PathChanger.crashNow = true;
			Application.LoadLevel ("levelFailed");
				
		}

	}


}
