// Stand-in for the iTween plug-in: value, move, scale, rotate and shake tweens run on the frame loop by a component on the target, with onupdate and oncomplete messages, and paths through points.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutQuart,
		easeOutBack,
		easeInBack,
		easeInOutCubic,
		easeInOutExpo,
		easeOutBounce,
	}

	public enum LoopType
	{
		none,
		loop,
	}

	enum Kind
	{
		Value,
		Move,
		Scale,
		Rotate,
		Shake,
	}

	/// <summary>
	/// The arguments of every running tween, each with its "target".
	/// </summary>
	public static List<Hashtable> tweens = new List<Hashtable>();

	Hashtable mArgs;
	Kind mKind;
	float mTime;
	float mDelay;
	float mElapsed;
	EaseType mEase;
	LoopType mLoop;
	bool mLocal;
	Vector3 mFrom;
	Vector3 mTo;
	Vector3[] mPath;

	/// <summary>
	/// A table from alternating names and values.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, Kind.Value);
		tw.mFrom = new Vector3(Convert.ToSingle(args["from"]), 0f, 0f);
		tw.mTo = new Vector3(Convert.ToSingle(args["to"]), 0f, 0f);
	}

	/// <summary>
	/// Moves to "position", or along the points of "path", in world space or, with "islocal", local space.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, Kind.Move);
		tw.mLocal = args.Contains("islocal") && (bool)args["islocal"];
		tw.mFrom = tw.mLocal ? target.transform.localPosition : target.transform.position;
		if (args.Contains("path"))
		{
			Vector3[] points = (Vector3[])args["path"];
			tw.mPath = new Vector3[points.Length + 1];
			tw.mPath[0] = tw.mFrom;
			Array.Copy(points, 0, tw.mPath, 1, points.Length);
			tw.mTo = points[points.Length - 1];
		}
		else tw.mTo = (Vector3)args["position"];
	}

	/// <summary>
	/// Sets the scale to the given "x", "y" and "z" at once and tweens it back to what it was.
	/// </summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, Kind.Scale);
		Vector3 scale = target.transform.localScale;
		tw.mTo = scale;
		if (args.Contains("x")) scale.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) scale.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) scale.z = Convert.ToSingle(args["z"]);
		tw.mFrom = scale;
		target.transform.localScale = scale;
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		iTween tw = Launch(target, Hash("rotation", rotation, "time", time), Kind.Rotate);
		tw.mFrom = target.transform.eulerAngles;
		tw.mTo = rotation;
	}

	/// <summary>
	/// Shakes the position by up to "amount" on each axis, less as time goes, and puts it back at the end.
	/// </summary>
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, Kind.Shake);
		tw.mTo = args.Contains("amount") ? (Vector3)args["amount"] : Vector3.one;
	}

	/// <summary>
	/// Stops the object's tweens where they are.
	/// </summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tw in target.GetComponents<iTween>())
		{
			tw.Finish(false);
		}
	}

	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		target.transform.position = PointOnPath(path, percent);
	}

	public static void PutOnPath(GameObject target, Transform[] path, float percent)
	{
		PutOnPath(target, Positions(path), percent);
	}

	public static Vector3 PointOnPath(Transform[] path, float percent)
	{
		return PointOnPath(Positions(path), percent);
	}

	static Vector3[] Positions(Transform[] path)
	{
		Vector3[] points = new Vector3[path.Length];
		for (int i = 0; i < path.Length; ++i)
		{
			points[i] = path[i].position;
		}
		return points;
	}

	/// <summary>
	/// The point at a share of the way along a smooth curve through the path's points.
	/// </summary>
	public static Vector3 PointOnPath(Vector3[] path, float percent)
	{
		if (path.Length == 1) return path[0];
		int sections = path.Length - 1;
		float pos = Mathf.Clamp01(percent) * sections;
		int i = Mathf.Min(Mathf.FloorToInt(pos), sections - 1);
		float u = pos - i;
		Vector3 a = i > 0 ? path[i - 1] : path[i] + path[i] - path[i + 1];
		Vector3 b = path[i];
		Vector3 c = path[i + 1];
		Vector3 d = i + 2 < path.Length ? path[i + 2] : c + c - b;
		return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u + 2f * b);
	}

	public static void DrawPath(Vector3[] path)
	{
		DrawPath(path, Color.white);
	}

	public static void DrawPath(Transform[] path, Color color)
	{
		DrawPath(Positions(path), color);
	}

	/// <summary>
	/// Draws the curve through the path's points as gizmo lines.
	/// </summary>
	public static void DrawPath(Vector3[] path, Color color)
	{
		if (path == null || path.Length < 2) return;
		int steps = path.Length * 20;
		Vector3 prev = PointOnPath(path, 0f);
		for (int i = 1; i <= steps; ++i)
		{
			Vector3 next = PointOnPath(path, (float)i / steps);
			Gizmos.color = color;
			Gizmos.DrawLine(prev, next);
			prev = next;
		}
	}

	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween tw = target.AddComponent<iTween>();
		args["target"] = target;
		tw.mArgs = args;
		tw.mKind = kind;
		tw.mTime = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		tw.mDelay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		tw.mEase = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tw.mLoop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		tweens.Add(args);
		return tw;
	}

	void Update()
	{
		if (mArgs == null) return;
		mElapsed += Time.deltaTime;
		if (mElapsed < mDelay) return;
		float t = mTime > 0f ? Mathf.Clamp01((mElapsed - mDelay) / mTime) : 1f;
		Apply(Ease(mEase, t), t);
		if (t < 1f) return;
		if (mLoop == LoopType.loop) mElapsed = mDelay;
		else Finish(true);
	}

	void Apply(float e, float t)
	{
		Transform tr = transform;
		switch (mKind)
		{
			case Kind.Value:
				Send("onupdate", mFrom.x + (mTo.x - mFrom.x) * e);
				return;
			case Kind.Move:
				Vector3 pos = mPath != null ? PointOnPath(mPath, e) : mFrom + (mTo - mFrom) * e;
				if (mLocal) tr.localPosition = pos;
				else tr.position = pos;
				break;
			case Kind.Scale:
				tr.localScale = mFrom + (mTo - mFrom) * e;
				break;
			case Kind.Rotate:
				tr.eulerAngles = new Vector3(LerpAngle(mFrom.x, mTo.x, e), LerpAngle(mFrom.y, mTo.y, e), LerpAngle(mFrom.z, mTo.z, e));
				break;
			case Kind.Shake:
				if (t == 0f || mElapsed - mDelay <= Time.deltaTime) mFrom = tr.localPosition;
				float left = 1f - t;
				tr.localPosition = t < 1f ? mFrom + new Vector3(UnityEngine.Random.Range(-mTo.x, mTo.x) * left, UnityEngine.Random.Range(-mTo.y, mTo.y) * left, UnityEngine.Random.Range(-mTo.z, mTo.z) * left) : mFrom;
				break;
		}
		Send("onupdate", null);
	}

	void Send(string key, object value)
	{
		if (!mArgs.Contains(key)) return;
		GameObject receiver = mArgs.Contains(key + "target") ? (GameObject)mArgs[key + "target"] : gameObject;
		if (value == null && mArgs.Contains(key + "params")) value = mArgs[key + "params"];
		if (receiver != null) receiver.SendMessage((string)mArgs[key], value, SendMessageOptions.DontRequireReceiver);
	}

	void Finish(bool complete)
	{
		Hashtable args = mArgs;
		mArgs = null;
		tweens.Remove(args);
		Destroy(this);
		if (complete)
		{
			mArgs = args;
			Send("oncomplete", null);
			mArgs = null;
		}
	}

	/// <summary>
	/// Turns from one angle towards another the short way round.
	/// </summary>
	static float LerpAngle(float from, float to, float e)
	{
		float delta = ((to - from) % 360f + 540f) % 360f - 180f;
		return from + delta * e;
	}

	static float Ease(EaseType ease, float t)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutQuart:
				return 1f - Mathf.Pow(1f - t, 4f);
			case EaseType.easeOutBack:
				return 1f + (back + 1f) * Mathf.Pow(t - 1f, 3f) + back * Mathf.Pow(t - 1f, 2f);
			case EaseType.easeInBack:
				return (back + 1f) * t * t * t - back * t * t;
			case EaseType.easeInOutCubic:
				return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f) return t;
				return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
			case EaseType.easeOutBounce:
				if (t < 1f / 2.75f) return 7.5625f * t * t;
				if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			default:
				return t;
		}
	}
}
