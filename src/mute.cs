/*
 * Mutes or unmutes all sound through a static instance that Awake assigns.
 */
using UnityEngine;

public class mute : MonoBehaviour
{
	public static mute Instance;

	void Awake ()
	{
		Instance = this;
	}

	public void AudioMute ()
	{
		AudioListener.volume = 0;
	}

	public void AudioUnMute ()
	{
		AudioListener.volume = 1;
	}
}
