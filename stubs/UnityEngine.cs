// Stand-in for the Unity engine: only what src/ and the example call. A rotation is a heading in degrees.
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Objects sit in one static scene list, time moves only when Time.time is set, and repeating calls
/// fire only through RunInvokes.
/// </summary>
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(new(a.x, a.y, a.z), new(b.x, b.y, b.z));
}

public static class Time {
	public static float time;
}

public class Object {
	public string name;
	float destroyAt = float.MaxValue;
	public static implicit operator bool(Object o) => o is not null && Time.time < o.destroyAt;
	public static void Destroy(Object obj, float t) { obj.destroyAt = Time.time + t; }
	/// <summary>
	/// Copied components start at their defaults and children are rebuilt by name only, unlike
	/// Unity, which also clones component values.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, float rotation) {
		var copy = new GameObject(original.name);
		foreach (var c in original.components.Skip(1)) copy.AddComponent(c.GetType());
		foreach (var child in original.transform.children) new GameObject(child.gameObject.name).transform.SetParent(copy.transform);
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		Console.WriteLine($"{Time.time}s {copy.name} {rotation:0}");
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
}

public enum ForceMode { Force, VelocityChange }

public class Rigidbody : Component {
	public Vector3 velocity;
	// Force mode: one 0.02 s step from rest, on a mass of 1.
	public void AddForce(Vector3 force, ForceMode mode = 0) {
		float k = mode == 0 ? .02f : 1;
		// The velocity is replaced, while Unity adds to it.
		velocity = new(force.x * k, force.y * k, force.z * k);
	}
}

public class Transform : Component {
	public Vector3 position;
	public float rotation;
	internal List<Transform> children = new();
	public Transform GetChild(int i) => children[i];
	public void SetParent(Transform parent) { parent.children.Add(this); }
	public void LookAt(Vector3 p) { rotation = MathF.Atan2(p.x - position.x, p.z - position.z) * 180 / MathF.PI; }
	public Vector3 TransformDirection(Vector3 d) {
		float r = rotation * MathF.PI / 180, cos = MathF.Cos(r), sin = MathF.Sin(r);
		return new Vector3(d.x * cos + d.z * sin, d.y, d.z * cos - d.x * sin);
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = new();
	internal List<Component> components = new();
	public string tag;
	public bool activeSelf = true;
	public Transform transform;
	public GameObject(string name) { this.name = name; transform = (Transform)AddComponent(typeof(Transform)); scene.Add(this); }
	public Component AddComponent(Type type) {
		var c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		components.Add(c);
		return c;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag && o.activeSelf && o);
}

public class MonoBehaviour : Component {
	string invoke;
	float due, rate;
	public void InvokeRepeating(string methodName, float time, float repeatRate) => (invoke, due, rate) = (methodName, Time.time + time, repeatRate);
	public void CancelInvoke() { invoke = null; }
	public void RunInvokes() {
		if (invoke != null && Time.time >= due) {
			due += rate;
			GetType().GetMethod(invoke, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		}
	}
}
