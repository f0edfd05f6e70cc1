// Stand-in for the ads service: it shows no ads and says which one the game asks for.
using UnityEngine;

public enum GameState { MENU }

public class PromiseAdsManager : MonoBehaviour
{
	public static PromiseAdsManager Instance;

	void Awake ()
	{
		Instance = this;
	}

	public void ShowAd (GameState state) => print ("ad: " + state);

	public void ShowMoreGamesNew () => print ("ad: more games");
}
