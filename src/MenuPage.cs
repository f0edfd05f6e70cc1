/*
 * Drives the main menu scene. On start it finds the title, buttons, side panels, vehicle and black
 * overlay by name and slides them into place with iTween. It also starts an endless up-and-down
 * bob of the vehicle and shows a menu ad when the ads manager exists. Taps on the Options or
 * Settings button toggle a sliding panel, and two static flags keep the panels exclusive, so
 * opening one closes the other. Every toggle plays the button sound through the assigned
 * AudioSource.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
	
	public static MenuPage obj;
	private GameObject Tittle;
	private GameObject Settting_Btn;
	private GameObject Options_Btn;
	private GameObject Tap_to_cont;
	private GameObject Sett_Bg;
	private GameObject Opt_Bg;
	private GameObject Glider;
	private GameObject BlackBg;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();

	/// <summary>
	/// True means the panel is closed, so the next tap opens it. Because they are static, the
	/// values are shared by every MenuPage instance and outlive scene loads.
	/// </summary>
	public static bool openOptions= true;
	public static bool openSettings = true;
	public AudioSource audio;
	public AudioClip buttonSound;
	void Start () {
		// GameObject.Find only returns active objects with exactly these names, and the animations
		// below need each of them to be found.
		Glider =GameObject.Find("vehicle");
		Tittle =GameObject.Find("Title");
		Tap_to_cont =GameObject.Find("Tap");
		Sett_Bg =GameObject.Find("Settings_BG");
		Settting_Btn=GameObject.Find("Settting_Btn");
		Options_Btn=GameObject.Find("Options_Btn");
		Opt_Bg=GameObject.Find("Options_Bg");
		BlackBg = GameObject.Find("Black");
		obj = this;
		openOptions= true;
		StartAnim();
		GliderAction();
		if(PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		}
	}

	
	void StartAnim(){
		// The title and the side buttons wait 1 s before moving, while Tap starts at 1.75 s and
		// takes 3 s.
		iTween.MoveTo(Tittle.gameObject, iTween.Hash("x", 0, "y", 3.2f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo(Tittle.gameObject, iTween.Hash("x", 1.4f, "y", 1.2f, "time", 1.5f, "delay", 1f, "easetype", iTween.EaseType.spring));	
		iTween.MoveTo(Sett_Bg.gameObject, iTween.Hash("x", -12.25f, "time", 0.75, "delay", 1f, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Settting_Btn.gameObject, iTween.Hash("x", -4, "time", 0.75, "delay", 1f, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Options_Btn.gameObject, iTween.Hash("x", 4, "time", 0.75, "delay", 1f, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Opt_Bg.gameObject, iTween.Hash("x", 12.22f, "time", 0.75, "delay", 1f, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Tap_to_cont.gameObject, iTween.Hash("x", 4f, "y", -4.25f, "time", 3, "delay", 1.75f, "easetype", iTween.EaseType.easeInOutElastic));
	}
	void GliderAction(){
		// Timeline: the vehicle moves to (23, 2, 9) over 0 to 2 s, then to (0.74, -1.28, 1.84)
		// from 2.75 s to 4.75 s, so the bob that starts at 5 s follows the second move.
		iTween.MoveTo(Glider, iTween.Hash("x", 23f, "y", 2f, "z", 9, "delay", 0, "time", 2, "easetype", iTween.EaseType.easeOutSine));
		iTween.RotateTo(Glider, iTween.Hash("x", 337f, "y", 178f, "z", 87f, "delay", 0.2f, "time", 2, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Glider, iTween.Hash("x", 0.74f, "y", -1.28f, "z", 1.84f, "delay", 2.75f, "time", 2, "easetype", iTween.EaseType.easeOutSine));
		iTween.RotateTo(Glider, iTween.Hash("x", 76.68f, "y", 25f, "z", 163.9f, "delay", 2.5f, "time", 2, "easetype", iTween.EaseType.easeOutSine));
		Invoke("UpGlider", 5);
	}
	void UpGlider(){
		// UpGlider and DownGlider schedule each other every 3 s, and each 3 s linear move ends
		// about when the next begins. The vehicle therefore bobs between y 0.2 and y -1.5 for as
		// long as this component lives.
		iTween.MoveTo(Glider, iTween.Hash("y", 0.2f , "delay", 0.05f, "time", 3, "easetype", iTween.EaseType.linear));
		Invoke("DownGlider",3);
		}
	void DownGlider(){
		iTween.MoveTo(Glider, iTween.Hash("y", -1.5f , "delay", 0.05f, "time", 3, "easetype", iTween.EaseType.linear));
		Invoke("UpGlider",3);
		}

	// Update is called once per frame
	void Update () {
		
	}


	void OnMouseDown()
	{

		// The branch depends only on the name of the object this script is attached to. When
		// openOptions is true the panel opens; otherwise the else-if below closes it.
		if(gameObject.name == "Options_Btn" && openOptions)
		{
			print("touched");

			openOptions=false;
		

			iTween.MoveTo(Opt_Bg, iTween.Hash("x", 6.15f, "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			iTween.MoveTo(Options_Btn, iTween.Hash("x", 0.73f , "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			iTween.FadeTo (BlackBg.gameObject,iTween.Hash("alpha",1,"time",1,"delay",0.1f));
			// When openSettings is false the settings panel is open, so it slides back to its
			// starting x before the options panel shows.
			if(!openSettings)
			{
				openSettings=true;
				iTween.MoveTo(Settting_Btn, iTween.Hash("x", -4f , "time", 1.5, "delay", 0, "islocal", true, "easetype", "easeInStrong"));
				iTween.MoveTo(Sett_Bg, iTween.Hash("x", -12.25f, "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
	
				}
			audio.PlayOneShot(buttonSound);
		}


		else if(gameObject.name == "Options_Btn")
		{
			openOptions=true;
			iTween.MoveTo(Opt_Bg, iTween.Hash("x", 12.22f, "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			iTween.MoveTo(Options_Btn, iTween.Hash("x", 4f , "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
	
			
			audio.PlayOneShot(buttonSound);
		}
		// Mirror of the options branch: it opens settings, dims the overlay to alpha 0.8 and
		// closes the options panel if it is open.
		if(gameObject.name=="Settting_Btn" && openSettings)
		{       iTween.FadeTo (BlackBg.gameObject,iTween.Hash("alpha",0.8f,"time",1,"delay",0.1f));
				print("sett");
				openSettings=false;
			
		
				iTween.MoveTo(Sett_Bg, iTween.Hash("x", -5.3f, "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
				iTween.MoveTo(Settting_Btn, iTween.Hash("x", 0.2f , "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			if(!openOptions)
			{
				openOptions=true;
				iTween.MoveTo(Opt_Bg, iTween.Hash("x", 12.25f, "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
				iTween.MoveTo(Options_Btn, iTween.Hash("x", 4f , "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			
			}
			
			audio.PlayOneShot(buttonSound);
		}
		else if(gameObject.name=="Settting_Btn" )
		{
			// Closing returns the panel and button to the x positions StartAnim gave them, -12.25
			// and -4.
			openSettings=true;
			
			
			
			iTween.MoveTo(Sett_Bg, iTween.Hash("x", -12.25f, "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			iTween.MoveTo(Settting_Btn, iTween.Hash("x", -4f , "time", 1.5, "delay", 0, "easetype", "easeInStrong"));
			
			
			audio.PlayOneShot(buttonSound);
		}
		}
	}
