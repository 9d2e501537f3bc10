// Stand-in for iTween, the tweening library that no package registry serves: Hash, MoveTo, FadeTo and the
// ease types that the game uses. MoveTo moves the given axes of the world position, FadeTo the GUITexture
// colour's alpha, after "delay" over "time" along the ease curve, ending exactly on the target; then
// "oncomplete" is sent to "oncompletetarget" (the moved object by default). Runs as a component.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBounce, easeOutExpo, easeInOutExpo }

	Tween move, fade;

	public static Hashtable Hash (params object[] args)
	{
		var table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// A tween replaces an older one of its kind on the same object.
	public static void MoveTo (GameObject target, Hashtable args) => On (target).move = new Tween (target, args, "x", "y");
	public static void FadeTo (GameObject target, Hashtable args) => On (target).fade = new Tween (target, args, "alpha");

	static iTween On (GameObject target) => target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();

	void Update ()
	{
		if (move != null && move.Step ())
			move = null;
		if (fade != null && fade.Step ())
			fade = null;
	}

	class Tween
	{
		readonly GameObject target;
		readonly Hashtable args;
		readonly string[] keys;
		readonly float time, delay;
		readonly EaseType ease;
		float[] from;
		float elapsed;

		public Tween (GameObject target, Hashtable args, params string[] keys)
		{
			this.target = target;
			this.args = args;
			this.keys = Array.FindAll (keys, args.ContainsKey);
			time = args.ContainsKey ("time") ? Convert.ToSingle (args["time"]) : 1;
			delay = args.ContainsKey ("delay") ? Convert.ToSingle (args["delay"]) : 0;
			ease = args.ContainsKey ("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
		}

		// One frame; true when the tween has ended.
		public bool Step ()
		{
			elapsed += Time.deltaTime;
			if (elapsed < delay)
				return false;
			from ??= Array.ConvertAll (keys, Get);
			float t = time <= 0 ? 1 : Math.Min (1, (elapsed - delay) / time);
			for (int i = 0; i < keys.Length; i++) {
				float to = Convert.ToSingle (args[keys[i]]);
				Set (keys[i], t >= 1 ? to : from[i] + (to - from[i]) * Ease (t));
			}
			if (t < 1)
				return false;
			if (args.ContainsKey ("oncomplete"))
				((GameObject)args["oncompletetarget"] ?? target).SendMessage ((string)args["oncomplete"]);
			return true;
		}

		float Get (string key) => key == "alpha" ? target.guiTexture.color.a : key == "x" ? target.transform.position.x : target.transform.position.y;

		void Set (string key, float value)
		{
			if (key == "alpha") {
				var color = target.guiTexture.color;
				color.a = value;
				target.guiTexture.color = color;
				return;
			}
			var position = target.transform.position;
			if (key == "x")
				position.x = value;
			else
				position.y = value;
			target.transform.position = position;
		}

		float Ease (float t)
		{
			switch (ease) {
			case EaseType.spring:
				return (float)(1 - Math.Cos (t * Math.PI * 4.5) * Math.Exp (-6 * t));
			case EaseType.easeInBounce:
				return 1 - BounceOut (1 - t);
			case EaseType.easeOutExpo:
				return (float)(1 - Math.Pow (2, -10 * t));
			case EaseType.easeInOutExpo:
				return (float)(t < 0.5f ? Math.Pow (2, 20 * t - 10) / 2 : 1 - Math.Pow (2, 10 - 20 * t) / 2);
			default:
				return t;
			}
		}

		static float BounceOut (float t)
		{
			const float n = 7.5625f, d = 2.75f;
			if (t < 1 / d)
				return n * t * t;
			if (t < 2 / d)
				return n * (t -= 1.5f / d) * t + 0.75f;
			if (t < 2.5f / d)
				return n * (t -= 2.25f / d) * t + 0.9375f;
			return n * (t -= 2.625f / d) * t + 0.984375f;
		}
	}
}
