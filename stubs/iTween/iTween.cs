// Stand-in for iTween: a component on the target while a movement runs. MoveTo, RotateAdd,
// ShakePosition and ShakeRotation run for their "time" (one second unless given) after their
// "delay", then send "oncomplete" with "oncompleteparams" to "oncompletetarget" (else the
// target). Stop ends them without completing. Argument names are read without regard to case.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	private enum Kind { MoveTo, RotateAdd, ShakePosition, ShakeRotation }

	private Kind kind;
	private Hashtable args;
	private float duration = 1f;
	private float delay;
	private float elapsed;
	private bool local;
	private Vector3 startPosition;
	private Vector3 startEuler;
	private Vector3 amount;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	private static object Arg(Hashtable h, string key)
	{
		foreach (DictionaryEntry e in h)
		{
			if (e.Key.ToString().ToLowerInvariant() == key)
			{
				return e.Value;
			}
		}
		return null;
	}

	private static float Number(Hashtable h, string key, float fallback)
	{
		object v = Arg(h, key);
		return v == null ? fallback : System.Convert.ToSingle(v);
	}

	private static void Launch(GameObject target, Kind kind, Hashtable h)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = (Hashtable)h.Clone();
		t.duration = Number(h, "time", 1f);
		t.delay = Number(h, "delay", 0f);
		object isLocal = Arg(h, "islocal");
		t.local = isLocal != null && (bool)isLocal;
		t.startPosition = t.local ? target.transform.localPosition : target.transform.position;
		t.startEuler = target.transform.localEulerAngles;
		Vector3 basis = kind == Kind.MoveTo ? t.startPosition : Vector3.zero;
		// This stub reads the amount only from "x", "y" and "z", so iTween's "position" and
		// "amount" arguments are ignored.
		t.amount = new Vector3(Number(h, "x", basis.x), Number(h, "y", basis.y), Number(h, "z", basis.z));
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.MoveTo, args); }

	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, Kind.RotateAdd, args); }

	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.ShakePosition, args); }

	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, Kind.ShakeRotation, args); }

	/// <summary>Stops every running iTween in the scene.</summary>
	public static void Stop()
	{
		foreach (Object t in FindObjectsOfType(typeof(iTween)))
		{
			Destroy(t);
		}
	}

	/// <summary>Stops the iTweens on this object.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>())
		{
			Destroy(t);
		}
	}

	private void SetPosition(Vector3 p)
	{
		if (local)
		{
			transform.localPosition = p;
		}
		else
		{
			transform.position = p;
		}
	}

	private void Apply(float f)
	{
		switch (kind)
		{
			case Kind.MoveTo:
				SetPosition(Vector3.Lerp(startPosition, amount, f));
				break;
			case Kind.RotateAdd:
				transform.localEulerAngles = startEuler + amount * f;
				break;
			case Kind.ShakePosition:
				float left = 1f - f;
				SetPosition(startPosition + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z)) * left);
				break;
			case Kind.ShakeRotation:
				float rest = 1f - f;
				transform.localEulerAngles = startEuler + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z)) * rest;
				break;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		// This stub eases only linearly: every tween moves evenly over its time and any "easetype"
		// argument is ignored, while iTween's default ease is easeOutExpo.
		float f = duration <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / duration);
		Apply(f);
		if (f < 1f)
		{
			return;
		}
		if (kind == Kind.ShakePosition)
		{
			SetPosition(startPosition);
		}
		else if (kind == Kind.ShakeRotation)
		{
			transform.localEulerAngles = startEuler;
		}
		Destroy(this);
		object method = Arg(args, "oncomplete");
		if (method != null)
		{
			GameObject receiver = Arg(args, "oncompletetarget") as GameObject ?? gameObject;
			receiver.SendMessage(method.ToString(), Arg(args, "oncompleteparams"), SendMessageOptions.DontRequireReceiver);
		}
	}
}
