/*
 * Static load flag and level name, which survive LoadLevel clearing the scene.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static bool loadNow;
	public static string levelName;
}
