// Stand-in for the Unity engine (namespace UnityEngine): objects, components, transforms and a small
// player loop with fixed 1/30 s frames. Only the members the game's scripts call are here, plus the
// Engine class, through which the host program loads scenes, runs frames and feeds input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { if (!(obj is null)) Engine.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (!(go is null)) go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, since a component throws InvalidCastException,
			// and the rotation is ignored; Unity's Instantiate also accepts a component and
			// applies the rotation.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			// Matches the exact name only; Unity's Find also accepts a path with slashes, which
			// finds nothing here.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			return AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(require.type) == null) AddComponent(require.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) Engine.Enable(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public void SetActive(bool value)
		{
			List<GameObject> tree = Subtree().ToList();
			List<bool> before = tree.Select(o => o.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (before[i] == tree[i].activeInHierarchy) continue;
				foreach (Component c in tree[i].components.ToList())
					if (before[i]) Engine.Send(c, "OnDisable"); else Engine.Enable(c);
			}
		}

		/// <summary>Calls the method on every component that has it, public or private, inherited too.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToList())
				received |= Engine.Send(c, methodName, value);
			if (!received) Engine.Print("SendMessage " + methodName + " has no receiver on " + name);
		}

		internal IEnumerable<GameObject> Subtree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject o in child.gameObject.Subtree())
					yield return o;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent is null ? name + "(Clone)" : name) { active = active };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.parent = parent;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component clone = c.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
				// Each cloned component is woken as soon as it is added, before its later siblings
				// and children exist; Unity builds the whole copied hierarchy before any Awake.
				if (copy.activeInHierarchy) Engine.Enable(clone);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy()
		{
			// MemberwiseClone copies fields shallowly, so list and array fields are shared by
			// original and copy, and references into the copied hierarchy still point at the
			// originals; Unity gives the copy its own collections and remaps those references.
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour b) b.awoken = b.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// Only the parent's position is added; unlike Unity, the parent's rotation and scale
			// are ignored.
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Rotate(Vector3 eulers) { eulerAngles += eulers; }
		/// <summary>
		/// Moves in world space; Unity's one-argument Translate moves along the object's own
		/// rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { position += translation; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }
	public class Collider2D : Component { }
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }
	public class Renderer : Component { }
	public class SpriteRenderer : Renderer { }
	public class MeshRenderer : Renderer { }
	public class Sprite : Object { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	/// <summary>
	/// The player loop. Each frame: input and OnMouseDown/Drag/Up, Start, Update, coroutines, then
	/// deferred work (end-of-frame coroutines, stand-ins' later callbacks, destroys, level loads).
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		/// <summary>Builds scene n: the host sets this.</summary>
		public static Action<int> SceneBuilder;
		/// <summary>Every line the game and the stand-ins printed since the last Reset.</summary>
		public static readonly List<string> Log = new List<string>();
		public static readonly Dictionary<string, Object> Resources = new Dictionary<string, Object>();
		public static bool QuitRequested;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static int frameCount, loadedLevel, pendingLevel = -1;
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector3 mousePosition;
		internal static KeyCode? keyHeld, keyDown;
		static bool pressNext, releaseNext;
		static KeyCode? keyNext;
		static GameObject dragTarget;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<int, Action>> later = new List<KeyValuePair<int, Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float wakeTime;
			public bool endOfFrame;
		}

		/// <summary>Forgets every object and input, and reads PlayerPrefs again: a new launch.</summary>
		public static void Reset()
		{
			foreach (GameObject root in objects.Where(o => o.transform.parent is null).ToList()) DestroyNow(root);
			objects = new List<GameObject>();
			destroyQueue = new List<Object>();
			coroutines = new List<Coroutine>();
			later = new List<KeyValuePair<int, Action>>();
			Log.Clear();
			Resources.Clear();
			frameCount = 0;
			pendingLevel = -1;
			mouseHeld = mouseDown = mouseUp = pressNext = releaseNext = QuitRequested = false;
			keyHeld = keyDown = keyNext = null;
			dragTarget = null;
			PlayerPrefs.Load();
		}

		public static void Print(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		public static void LoadLevel(int level)
		{
			pendingLevel = level;
			EndOfFrame();
		}

		public static IEnumerable<GameObject> ActiveObjects() { return objects.Where(o => o.activeInHierarchy).ToList(); }

		public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0f); pressNext = true; }
		public static void Move(float x, float y) { mousePosition = new Vector3(x, y, 0f); }
		public static void Release() { releaseNext = true; }
		public static void PressKey(KeyCode key) { keyNext = key; }
		public static void ReleaseKey() { keyNext = null; }

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Frame()
		{
			frameCount++;
			mouseDown = pressNext && !mouseHeld;
			mouseUp = releaseNext && mouseHeld;
			mouseHeld = (mouseHeld || mouseDown) && !mouseUp;
			pressNext = releaseNext = false;
			keyDown = keyNext == keyHeld ? null : keyNext;
			keyHeld = keyNext;

			if (mouseDown)
			{
				// Hit testing uses sprite bounds, not collider shapes, counts only objects with a
				// 3D Collider and picks the highest SortingOrder; Unity raycasts the colliders
				// themselves, 2D ones included.
				dragTarget = HitCollider(Camera.main.ScreenToWorldPoint(mousePosition));
				dragTarget?.SendMessage("OnMouseDown");
			}
			else if (dragTarget != null && dragTarget.activeInHierarchy)
			{
				dragTarget.SendMessage(mouseUp ? "OnMouseUp" : "OnMouseDrag");
			}
			if (mouseUp) dragTarget = null;

			List<MonoBehaviour> behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started).ToList())
			{
				if (!Live(b)) continue;
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
				if (Live(b)) Send(b, "Update");

			foreach (Coroutine c in coroutines.ToList())
				if (!c.endOfFrame && c.wakeTime <= Time.time) Step(c);

			EndOfFrame();
		}

		/// <summary>Runs the action on a later frame, as a native or network answer would come.</summary>
		internal static void Later(Action action) { later.Add(new KeyValuePair<int, Action>(frameCount + 1, action)); }

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
		}

		static void Step(Coroutine c)
		{
			c.endOfFrame = false;
			bool more = false;
			Guard(() => more = c.routine.MoveNext());
			// Only the owner's destruction ends a coroutine; Unity also stops coroutines when
			// their object is deactivated, while here they keep running.
			if (c.owner.destroyed || !more)
			{
				coroutines.Remove(c);
				return;
			}
			object wait = c.routine.Current;
			// Any other yield value resumes on the next frame, so yielding an IEnumerator does not
			// wait for it to finish as Unity's nested coroutines do.
			c.wakeTime = Time.time + (wait is WaitForSeconds w ? w.seconds : FrameTime / 2);
			c.endOfFrame = wait is WaitForEndOfFrame;
		}

		static void EndOfFrame()
		{
			while (true)
			{
				foreach (Coroutine c in coroutines.Where(c => c.endOfFrame).ToList()) Step(c);
				List<KeyValuePair<int, Action>> due = later.Where(l => l.Key <= frameCount).ToList();
				foreach (KeyValuePair<int, Action> l in due)
				{
					later.Remove(l);
					Guard(l.Value);
				}
				if (destroyQueue.Count > 0)
				{
					List<Object> queue = destroyQueue;
					destroyQueue = new List<Object>();
					foreach (Object o in queue) DestroyNow(o);
				}
				else if (pendingLevel >= 0)
				{
					foreach (GameObject root in objects.Where(o => o.transform.parent is null && !o.kept).ToList()) DestroyNow(root);
					loadedLevel = pendingLevel;
					pendingLevel = -1;
					SceneBuilder(loadedLevel);
				}
				else if (due.Count == 0 && !coroutines.Any(c => c.endOfFrame)) return;
			}
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				// Objects are disabled and dropped, but OnDestroy is never sent, unlike Unity.
				foreach (GameObject o in go.Subtree().ToList())
				{
					if (o.activeInHierarchy)
						foreach (Component c in o.components.ToList()) Send(c, "OnDisable");
					o.destroyed = true;
					foreach (Component c in o.components) c.destroyed = true;
					objects.Remove(o);
				}
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Component c)
			{
				if (c.gameObject.activeInHierarchy) Send(c, "OnDisable");
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else obj.destroyed = true;
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		internal static void Enable(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken)
			{
				b.awoken = true;
				Send(c, "Awake");
			}
			if (!c.destroyed) Send(c, "OnEnable");
		}

		internal static bool Send(Component target, string methodName, object value = null)
		{
			MethodInfo method = FindMethod(target.GetType(), methodName);
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { value is IConvertible && parameters[0].ParameterType != typeof(object) ? Convert.ChangeType(value, parameters[0].ParameterType) : value };
			Guard(() => method.Invoke(target, args));
			return true;
		}

		/// <summary>Runs the game's code; an exception is logged, as Unity's console does, and the frame goes on.</summary>
		static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Exception error = e is TargetInvocationException ? e.InnerException : e;
				Print("[exception] " + error.GetType().Name + ": " + error.Message + " " + error.StackTrace?.Split('\n')[0].Trim());
			}
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (methods.TryGetValue(key, out MethodInfo cached)) return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[key] = found;
		}

		/// <summary>The size of what is drawn on the object: its sprite, else one unit square.</summary>
		internal static Rect WorldRect(GameObject go)
		{
			tk2dSprite sprite = go.GetComponent<tk2dSprite>();
			Vector3 size = sprite != null ? sprite.GetBounds().size : new Vector3(1f, 1f, 0f);
			Vector3 p = go.transform.position;
			return new Rect(p.x - size.x / 2f, p.y - size.y / 2f, size.x, size.y);
		}

		static GameObject HitCollider(Vector3 world)
		{
			return objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>() != null && WorldRect(o).Contains(new Vector2(world.x, world.y)))
				.OrderBy(o => o.GetComponent<tk2dSprite>()?.SortingOrder ?? 0).LastOrDefault();
		}
	}
}
