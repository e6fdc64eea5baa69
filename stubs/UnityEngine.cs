// Stand-in for the Unity engine: no renderer, no physics.
using System.Reflection;

namespace UnityEngine;

public class Object {
	bool destroyed;
	public static implicit operator bool(Object o) => o != null && !o.destroyed;
	/// <summary>
	/// Marks it dead at once; Unity destroys it only after the current Update loop.
	/// </summary>
	public static void Destroy(Object o) => o.destroyed = true;
}
public class GameObject : Object {
	public string tag;
	public Rigidbody rigidbody;
	public Renderer renderer;
	public Transform transform = new();
	public GameObject() => Application.scene.Add(this);
	public static GameObject[] FindGameObjectsWithTag(string tag) => Application.scene.Where(g => g && g.tag == tag).ToArray();
	public T AddComponent<T>() where T : MonoBehaviour, new() { var s = new T { gameObject = this }; Application.scripts.Add(s); return s; }
}
public class MonoBehaviour : Object {
	internal GameObject gameObject;
	internal bool started;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		float next = Time.time + time;
		Application.invokes += () => { if (next <= Time.time) { Call(methodName); next += repeatRate; } };
	}
	/// <summary>
	/// Finds only non-public methods, whereas Unity also sends Start, Update and LateUpdate to
	/// public ones.
	/// </summary>
	internal void Call(string m) { if (gameObject) GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null); }
}
public class Rigidbody { public bool useGravity = true; }
public class Renderer { public Material material = new(); }
public class Material : Dictionary<string, Vector2> { public void SetTextureOffset(string name, Vector2 offset) => this[name] = offset; }
public class Transform : Object {
	public Vector3 position, eulerAngles;
	public void LookAt(Vector3 p) {
		p = p - position;
		// Angles may come out negative here; Unity's eulerAngles reports them in 0 to 360.
		eulerAngles = new(-MathF.Atan2(p.y, MathF.Sqrt(p.x * p.x + p.z * p.z)) * 180 / MathF.PI, MathF.Atan2(p.x, p.z) * 180 / MathF.PI, 0);
	}
}
public struct Vector2(float x, float y) { public float x = x, y = y; }
public struct Vector3(float x, float y, float z) {
	public float x = x, y = y, z = z;
	public static Vector3 zero => new();
	public static Vector3 forward => new(0, 0, 1);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator /(Vector3 v, float f) => v * (1 / f);
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a - (a - b) * Math.Clamp(t, 0, 1);
}
// Turns about the up axis only.
public struct Quaternion(float y) {
	float y = y;
	public static Quaternion Euler(float x, float y, float z) => new(y * MathF.PI / 180);
	public static Vector3 operator *(Quaternion q, Vector3 v) => new(v.x * MathF.Cos(q.y) + v.z * MathF.Sin(q.y), v.y, v.z * MathF.Cos(q.y) - v.x * MathF.Sin(q.y));
}
public static class Mathf {
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	public static float PingPong(float t, float length) => length - MathF.Abs(t - MathF.Floor(t / length / 2) * length * 2 - length);
}
public static class Time { public static float time, deltaTime, timeScale = 1; }
public enum KeyCode { F12 }
public static class Input {
	public static HashSet<KeyCode> down = new();
	public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}
public static class Application {
	internal static List<GameObject> scene = new();
	internal static List<MonoBehaviour> scripts = new();
	internal static Action invokes;
	/// <summary>
	/// Writes an empty file at once; Unity writes a PNG of the rendered frame after the frame ends.
	/// </summary>
	public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, []);
	public static void NewScene() { scene.Clear(); scripts.Clear(); invokes = null; Time.time = 0; Time.timeScale = 1; }
	public static void Frame(float length) {
		Time.time += Time.deltaTime = length * Time.timeScale;
		foreach (var s in scripts) if (!s.started) { s.started = true; s.Call("Start"); }
		scripts.ForEach(s => s.Call("Update"));
		invokes?.Invoke();
		scripts.ForEach(s => s.Call("LateUpdate"));
		Input.down.Clear();
	}
}
