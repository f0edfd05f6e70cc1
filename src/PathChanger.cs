/*
 * Static crash flag; tests expect it true after a Player-tagged car hit.
 */
using UnityEngine;

public class PathChanger : MonoBehaviour
{
	public static bool crashNow;
}
