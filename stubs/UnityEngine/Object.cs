// Stand-in for the Unity engine (Unity can't run here): Object, GameObject, Component, MonoBehaviour
// and Transform, with only the members that the scripts and the host use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool Dead { get { return destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object x, Object y) {
			bool xNull = (object)x == null || x.Dead;
			bool yNull = (object)y == null || y.Dead;
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		/// <summary>
		/// Removes a GameObject with its children.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj == null) {
				return;
			}
			GameObject go = (GameObject)obj;
			go.transform.parent = null;
			Remove(go);
		}

		static void Remove(GameObject go) {
			go.destroyed = true;
			Engine.objects.Remove(go);
			foreach (Transform child in go.transform.children) {
				Remove(child.gameObject);
			}
		}

		/// <summary>
		/// Copies a GameObject with its children and components into the scene; fields that referred
		/// inside the original refer to the copy's own parts.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)original, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object part in map.Values) {
				if (part is Component) {
					Remap((Component)part, map);
				}
			}
			Engine.Wake();
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components) {
				Component part = c.Clone();
				part.gameObject = copy;
				copy.components.Add(part);
				Engine.waking.Add(part);
				map[c] = part;
			}
			foreach (Transform child in original.transform.children) {
				Copy(child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		static void Remap(Component part, Dictionary<Object, Object> map) {
			for (System.Type type = part.GetType(); type != typeof(Component); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue(part);
					Object[] array = value as Object[];
					if (value is Object && map.ContainsKey((Object)value)) {
						field.SetValue(part, map[(Object)value]);
					} else if (array != null && array.Any(e => (object)e != null && map.ContainsKey(e))) {
						array = (Object[])array.Clone();
						for (int i = 0; i < array.Length; i++) {
							if ((object)array[i] != null && map.ContainsKey(array[i])) {
								array[i] = map[array[i]];
							}
						}
						field.SetValue(part, array);
					}
				}
			}
		}

		public static T FindObjectOfType<T>() where T : Object {
			foreach (GameObject go in Engine.objects) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is T) {
							return (T)(Object)c;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps the object, with its children, across level loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool activeSelf = true;
		internal bool kept;
		internal bool inScene = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Kept {
			get { return kept || (transform.parent != null && transform.parent.gameObject.Kept); }
		}

		/// <summary>
		/// The active object of that name in the open scene, or null.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (inScene) {
				Engine.waking.Add(c);
			}
			return c;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method of that name on each component of the object, with value when it takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components.ToArray()) {
				Engine.Invoke(c, methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		internal override bool Dead { get { return destroyed || gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone() {
			Component copy = (Component)MemberwiseClone();
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;

		/// <summary>
		/// Runs the method of that name, whatever its visibility, up to its first yield.
		/// </summary>
		public void StartCoroutine(string methodName) {
			Engine.StartCoroutine(this, (System.Collections.IEnumerator)Engine.Invoke(this, methodName, null));
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(float x, float y, float z) {
			position += rotation * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z) {
			rotation = rotation * Quaternion.Euler(x, y, z);
		}

		public Transform Find(string name) {
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}
}
