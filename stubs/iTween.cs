// Stand-in for iTween, the animation library: a tween lands on its end values once its "delay" plus "time"
// has passed on the engine's clock. Easing curves are not drawn; "islocal" is world space (there are no parents).
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, spring, easeOutSine, easeInOutSine, easeInOutElastic }

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Later (args, () => Set (ref target.transform.position, args));

	public static void ScaleTo (GameObject target, Hashtable args) => Later (args, () => Set (ref target.transform.localScale, args));

	public static void RotateTo (GameObject target, Hashtable args) => Later (args, () => Set (ref target.transform.eulerAngles, args));

	public static void FadeTo (GameObject target, Hashtable args) => Later (args, () => target.GetComponent<Renderer> ().material.color.a = Value (args, "alpha"));

	// A punch shakes the object and settles where it started.
	public static void PunchScale (GameObject target, Hashtable args)
	{
	}

	static float Value (Hashtable args, string key) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : 0;

	/// <summary>
	/// A missing "time" counts as 0 here; iTween defaults it to one second.
	/// </summary>
	static void Later (Hashtable args, Action action) => Time.At (Value (args, "delay") + Value (args, "time"), action);

	static void Set (ref Vector3 v, Hashtable args)
	{
		if (args.ContainsKey ("x"))
			v.x = Value (args, "x");
		if (args.ContainsKey ("y"))
			v.y = Value (args, "y");
		if (args.ContainsKey ("z"))
			v.z = Value (args, "z");
	}
}
