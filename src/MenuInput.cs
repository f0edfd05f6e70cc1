/*
 * Handles taps on menu buttons: each object running this script reacts according to its own
 * GameObject name. A tap gives press feedback with an iTween punch, then loads a scene, opens the
 * more-games or share action, or toggles sound. The Tap scene load and the sound changes run
 * through Invoke, 0.3 s and 0.25 s after the punch starts.
 */
using UnityEngine;

public class MenuInput : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnMouseDown ()
	{
		// Names are compared one by one, and a GameObject has only one name, so at most one branch
		// runs per tap.
		if(gameObject.name=="Tap")
		{

		// Negative punch amounts briefly shrink the button in local scale, then spring back over
		// 0.5 s.
		iTween.PunchScale(gameObject,iTween.Hash("x",-0.05f,"y",-0.05f,"time",0.5,"islocal",true));
		Invoke("PlayCome",0.3f);
	}

		if (gameObject.name == "Settting_Btn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.05f,"y",-0.05f,"time",0.5,"islocal",true));

		}
		if (gameObject.name == "Options_Btn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.05f,"y",-0.05f,"time",0.5,"islocal",true));

		}
		if (gameObject.name == "moregames") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));
			PromiseAdsManager.Instance.ShowMoreGamesNew () ;
		}
		if (gameObject.name == "SoundOn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));
			// A second, positive punch on the same object starts right after the first.
			iTween.PunchScale(gameObject,iTween.Hash("x",0.2f,"y",0.2f,"time",0.5f,"islocal",true,"easeType",iTween.EaseType.easeInOutSine));

			Invoke("ForSoundOn",0.25f);
			
		}
		if (gameObject.name == "SoundOff") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));
			iTween.PunchScale(gameObject,iTween.Hash("x",0.2f,"y",0.2f,"time",0.5f,"islocal",true,"easeType",iTween.EaseType.easeInOutSine));

			Invoke("ForSoundOff",0.25f);
				
			
		}if (gameObject.name == "upgrade_Btn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));
			Application.LoadLevel("upgarde");
		}
		if (gameObject.name == "Store_Btn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));
			// Loading's static fields are set before the scene change because static values
			// outlive a scene load.
			Loading.loadNow = false;
			Loading.levelName = "levelFailed";
			Application.LoadLevel("Store");



		}
		if (gameObject.name == "Share_Btn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));

			IntegerMoreGames.Share();

		}
		if (gameObject.name == "back_btn") {
			iTween.PunchScale(gameObject,iTween.Hash("x",-0.07f,"y",-0.05f,"time",0.5,"islocal",true));
			Application.LoadLevel("menu");

		}


	}
	void PlayCome()
	{
		// Same handoff as Store_Btn, but the Loading scene is loaded with levelName set to lvl2.
		Loading.loadNow = false;
		Loading.levelName = "lvl2";
		Application.LoadLevel("Loading");
		print("try");
	}




	void ForSoundOn()
	{
		mute.Instance.AudioUnMute();

	}
	void ForSoundOff()
	{
		mute.Instance.AudioMute();
	}

}
