// Stand-in for the Unity engine: the scene, its objects and components, and the frames that call the scripts.
// A plain replacement written from what the game's scripts call; it renders nothing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static void Destroy (Object obj) {
		
			// This removes the object at once, where Unity waits until the frame ends; a component
			// passed here is not removed.
			Engine.scene.Remove(obj as GameObject);
			
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			
			// Children are not copied, unlike Unity, which copies the whole hierarchy.
			foreach(Component component in source.components.Where(c => c != source.transform)) {
			
				copy.Add(component.Copy());
				
			}
			
			return copy;
			
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
		
			return gameObject.GetComponent<T>();
			
		}

		// Itself first, then its children.
		public T GetComponentInChildren<T> () where T : Component {
		
			T found = GetComponent<T>();
			
			foreach(GameObject child in Engine.scene.Where(o => o.transform.parent == transform)) {
			
				found = found ?? child.transform.GetComponentInChildren<T>();
				
			}
			
			return found;
			
		}

		internal virtual Component Copy () {
		
			Component copy = (Component)MemberwiseClone();
			copy.started = false;
			
			return copy;
			
		}
	}

	public class MonoBehaviour : Component {

		public static void print (object message) {
		
			System.Console.WriteLine(message);
			
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";

		public bool activeSelf = true;

		public Transform transform;

		public List<Component> components = new List<Component>();

		// Every new object joins the scene.
		public GameObject (string name) {
		
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
			
		}

		public void SetActive (bool value) {
		
			activeSelf = value;
			
		}

		public T GetComponent<T> () where T : Component {
		
			return components.OfType<T>().FirstOrDefault();
			
		}

		public T AddComponent<T> () where T : Component, new() {
		
			return (T)Add(new T());
			
		}

		internal Component Add (Component component) {
		
			component.gameObject = this;
			components.Add(component);
			
			return component;
			
		}

		public static GameObject Find (string name) {
		
			return Engine.Live().FirstOrDefault(o => o.name == name);
			
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
		
			return Engine.Live().Where(o => o.tag == tag).ToArray();
			
		}
	}

	// A child keeps its offset to its parent and moves with it.
	public class Transform : Component {

		Vector3 localPosition;

		Transform parentTransform;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Quaternion rotation;

		public Vector3 position {
		
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
			
		}

		public Transform parent {
		
			get { return parentTransform; }
			set { Vector3 kept = position; parentTransform = value; position = kept; }
			
		}
	}

	public class Camera : Component {

		// The active object tagged "MainCamera".
		public static Camera main {
		
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(); }
			
		}

		// An orthographic view, 10 units either side of the camera's y, over a 480 x 800 screen with its origin bottom-left.
		public Vector3 ScreenToWorldPoint (Vector3 point) {
		
			Vector3 at = transform.position;
			
			return new Vector3(at.x + (point.x - 240) / 40, at.y + (point.y - 400) / 40, at.z);
			
		}
	}

	public class Input {

		public static Vector3 mousePosition;

		internal static bool tapped;

		public static bool GetMouseButtonDown (int button) {
		
			return button == 0 && tapped;
			
		}
	}

	public class Time {

		public static float deltaTime { get { return Engine.frameTime; } }

	}

	// The engine's own part, for the host and the tests.
	public static class Engine {

		internal const float frameTime = 0.02f;

		public static List<GameObject> scene = new List<GameObject>();

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static List<GameObject> Live () {
		
			return scene.Where(o => o.activeSelf).ToList();
			
		}

		public static void Clear () {
		
			scene.Clear();
			touching.Clear();
			UI.Button.selected = null;
			
		}

		// A prefab stays out of the scene; Instantiate copies it in.
		public static GameObject Prefab (string name) {
		
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			
			return prefab;
			
		}

		// A tap at pixel x, y for one frame.
		public static void Tap (float x, float y) {
		
			Input.mousePosition = new Vector3(x, y, 0);
			Input.tapped = true;
			Frame();
			Input.tapped = false;
			
		}

		// Start once on each script before its first update, then FixedUpdate, trigger checks and Update.
		public static void Frame () {
		
			foreach(MonoBehaviour script in Scripts().Where(s => !s.started)) {
			
				script.started = true;
				Send(script, "Start");
				
			}
			
			// FixedUpdate runs once per frame here; Unity may run it zero or several times.
			Scripts().ForEach(script => Send(script, "FixedUpdate"));
			
			CheckTriggers();
			
			Scripts().ForEach(script => Send(script, "Update"));
			
		}

		static List<MonoBehaviour> Scripts () {
		
			return Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			
		}

		static void Send (MonoBehaviour script, string message, params object[] args) {
		
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(script, args);
			
		}

		// OnTriggerEnter on both objects once, when two enabled boxes begin to overlap in x and y.
		static void CheckTriggers () {
		
			// Any two enabled boxes raise OnTriggerEnter, with no Rigidbody or isTrigger needed as
			// Unity asks, and z is ignored.
			List<BoxCollider> boxes = Live().Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null && b.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			
			for(int i = 0; i < boxes.Count; i++) {
			
				for(int j = i + 1; j < boxes.Count; j++) {
				
					if(Overlap(boxes[i], boxes[j]) && now.Add((boxes[i], boxes[j])) && !touching.Contains((boxes[i], boxes[j]))) {
					
						Enter(boxes[i], boxes[j]);
						Enter(boxes[j], boxes[i]);
						
					}
					
				}
				
			}
			
			touching = now;
			
		}

		static bool Overlap (BoxCollider a, BoxCollider b) {
		
			Vector3 p = a.transform.position, q = b.transform.position;
			
			return System.Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && System.Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
			
		}

		static void Enter (Collider self, Collider other) {
		
			self.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(script => Send(script, "OnTriggerEnter", other));
			
		}
	}
}
