// Stand-in for the iTween tweening plug-in: MoveTo, ScaleTo and RotateTo add a tween to the object
// as a component that its Update drives with the scaled frame time; Stop, Pause and Resume act on
// all tweens of an object. Only the keys, ease types and loop type the scripts pass are known.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBack, easeOutBounce, easeOutSine, easeOutElastic, easeOutBack, easeInBounce }

	public enum LoopType { pingPong }

	enum Kind { Move, Scale, Rotate }

	static readonly string[] axisKeys = { "x", "y", "z" };

	Kind kind;
	Vector3[] points;
	bool[] axes;
	float time, elapsed;
	EaseType ease;
	bool pingPong, paused;

	/// <summary>A Hashtable of key, value pairs whose keys ignore case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (var i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Add(target, Kind.Move, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Add(target, Kind.Scale, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Add(target, Kind.Rotate, args);
	}

	public static void Stop(GameObject target)
	{
		foreach (var tween in Tweens(target))
			Destroy(tween);
	}

	public static void Pause(GameObject target)
	{
		foreach (var tween in Tweens(target))
			tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (var tween in Tweens(target))
			tween.paused = false;
	}

	static iTween[] Tweens(GameObject target)
	{
		return target.components.OfType<iTween>().ToArray();
	}

	/// <summary>A new tween of one kind ends the object's running tween of that kind.</summary>
	static void Add(GameObject target, Kind kind, Hashtable args)
	{
		foreach (var tween in Tweens(target).Where(t => t.kind == kind))
			Destroy(tween);
		target.AddComponent<iTween>().Setup(kind, args);
	}

	void Setup(Kind kind, Hashtable args)
	{
		this.kind = kind;
		var from = Value;
		var path = args["path"] as Vector3[];
		points = path != null ? path.Prepend(from).ToArray() : new[] { from, Target(from, args) };
		axes = axisKeys.Select(key => path != null || args.ContainsKey(key) || args.ContainsKey(kind == Kind.Move ? "position" : "scale")).ToArray();
		time = args.ContainsKey("speed") ? Length() / Convert.ToSingle(args["speed"]) : args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		ease = args["easetype"] is EaseType type ? type : EaseType.linear;
		pingPong = args["looptype"] is LoopType;
	}

	/// <summary>The target: a whole position or scale, or the named axes, the others keeping their value.</summary>
	static Vector3 Target(Vector3 from, Hashtable args)
	{
		if (args["position"] is Vector3 position)
			return position;
		if (args["scale"] is Vector3 scale)
			return scale;
		var to = new[] { from.x, from.y, from.z };
		for (var i = 0; i < 3; i++)
			if (args.ContainsKey(axisKeys[i]))
				to[i] = Convert.ToSingle(args[axisKeys[i]]);
		return new Vector3(to[0], to[1], to[2]);
	}

	float Length()
	{
		var length = 0f;
		for (var i = 1; i < points.Length; i++)
			length += Distance(points[i - 1], points[i]);
		return length;
	}

	static float Distance(Vector3 a, Vector3 b)
	{
		var d = b - a;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	void Update()
	{
		if (paused)
			return;
		elapsed += Player.Frame * Time.timeScale;
		var t = time > 0 ? elapsed / time : 1;
		if (pingPong)
			Apply(Ease(ease, t % 2 <= 1 ? t % 2 : 2 - t % 2));
		else if (t < 1)
			Apply(Ease(ease, t));
		else
		{
			Value = Blend(points[points.Length - 1]);
			Destroy(this);
		}
	}

	/// <summary>Moves along the points in order, each stretch taking an equal share of the progress.</summary>
	void Apply(float progress)
	{
		var stretches = points.Length - 1;
		var at = Math.Clamp((int)Math.Floor(progress * stretches), 0, stretches - 1);
		var local = progress * stretches - at;
		Value = Blend(points[at] + (points[at + 1] - points[at]) * local);
	}

	/// <summary>Takes the tweened axes from the given value and the others from the object as it is.</summary>
	Vector3 Blend(Vector3 value)
	{
		var now = Value;
		return new Vector3(axes[0] ? value.x : now.x, axes[1] ? value.y : now.y, axes[2] ? value.z : now.z);
	}

	Vector3 Value
	{
		get => kind == Kind.Move ? transform.position : kind == Kind.Scale ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == Kind.Move)
				transform.position = value;
			else if (kind == Kind.Scale)
				transform.localScale = value;
			else
				transform.eulerAngles = value;
		}
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.easeInOutBack:
				return InOutBack(t);
			case EaseType.easeOutBounce:
				return OutBounce(t);
			case EaseType.easeInBounce:
				return 1 - OutBounce(1 - t);
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic:
				return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			case EaseType.easeOutBack:
				return OutBack(t - 1, 1.70158f) + 1;
			default:
				return t;
		}
	}

	static float OutBack(float u, float s)
	{
		return u * u * ((s + 1) * u + s);
	}

	static float InOutBack(float t)
	{
		const float s = 1.70158f * 1.525f;
		var u = t * 2;
		return u < 1 ? 0.5f * u * u * ((s + 1) * u - s) : 0.5f * (OutBack(u - 2, s) + 2);
	}

	static float OutBounce(float t)
	{
		const float k = 7.5625f, d = 2.75f;
		if (t < 1 / d)
			return k * t * t;
		if (t < 2 / d)
			return k * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5 / d)
			return k * (t -= 2.25f / d) * t + 0.9375f;
		return k * (t -= 2.625f / d) * t + 0.984375f;
	}
}
