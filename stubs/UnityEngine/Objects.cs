// Stand-in for the Unity engine: objects, components and scripts, with their coroutines and
// invokes. Host.cs holds the player loop that drives them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		// As in Unity, an object that has left the scene compares equal to null.
		internal virtual bool gone { get { return false; } }

		public static Object Instantiate (Object original)
		{
			Transform pose = ((GameObject)original).transform;
			return Instantiate (original, pose.position, pose.rotation);
		}

		/// <summary>
		/// Copies a GameObject with its components and their field values into the scene, as Unity
		/// copies a prefab.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.active = source.active;
			foreach (Component c in source.components)
			{
				if (!(c is Transform))
				{
					// MemberwiseClone copies fields as they stand, so a field pointing at the
					// source's own components still points at the source; Unity points such
					// references at the copy, and it also copies children, which this stub does
					// not.
					copy.Attach ((Component)c.MemberwiseClone ());
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Add (copy);
			Host.Print ("appeared: " + copy.name + " at " + position);
			return copy;
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		/// <summary>
		/// Only a GameObject can be destroyed here, since a component fails the cast with
		/// InvalidCastException; Unity removes just that component.
		/// </summary>
		public static void Destroy (Object obj, float t)
		{
			Host.doomed.Add (new KeyValuePair<GameObject, double> ((GameObject)obj, Host.time + t));
		}

		public static bool operator == (Object a, Object b)
		{
			bool nothingA = a is null || a.gone, nothingB = b is null || b.gone;
			return nothingA || nothingB ? nothingA && nothingB : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return base.Equals (other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, inScene, destroyed;

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			if (inScene)
			{
				Host.Add (this);
			}
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return inScene && active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		internal override bool gone { get { return destroyed; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (inScene && c is MonoBehaviour)
			{
				Host.scripts.Add ((MonoBehaviour)c);
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.FindAll (c => c is T).ConvertAll (c => (T)c).ToArray ();
		}

		public void SetActive (bool value)
		{
			if (active != value)
			{
				active = value;
				Host.Print ((value ? "shown: " : "hidden: ") + name);
				if (!value)
				{
					Host.EndCoroutines (r => ReferenceEquals (r.owner.gameObject, this));
				}
			}
		}

		/// <summary>
		/// An unknown tag simply finds nothing here, giving null; Unity throws for a tag that is
		/// not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] found = FindGameObjectsWithTag (tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.FindAll (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal override bool gone { get { return gameObject.destroyed; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on != value)
				{
					on = value;
					Switched ();
				}
			}
		}

		internal virtual void Switched ()
		{
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		/// <summary>Started, enabled and on an active object: it gets Update and OnGUI.</summary>
		internal bool runs { get { return started && enabled && gameObject.activeInHierarchy; } }

		/// <summary>
		/// Runs the named IEnumerator method at once up to its first yield; the player loop resumes it.
		/// </summary>
		public void StartCoroutine (string methodName)
		{
			IEnumerator steps = (IEnumerator)Host.Method (GetType (), methodName).Invoke (this, null);
			Host.Step (new Host.Routine { owner = this, name = methodName, steps = steps });
		}

		public void StopCoroutine (string methodName)
		{
			Host.EndCoroutines (r => ReferenceEquals (r.owner, this) && r.name == methodName);
		}

		public void StopAllCoroutines ()
		{
			Host.EndCoroutines (r => ReferenceEquals (r.owner, this));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.repeats.Add (new Host.Routine { owner = this, name = methodName, wakeAt = Host.time + time, rate = repeatRate });
		}

		internal void Send (string message, params object[] args)
		{
			MethodInfo method = Host.Method (GetType (), message);
			if (method != null)
			{
				try
				{
					method.Invoke (this, args);
				}
				catch (TargetInvocationException e)
				{
					Host.Report (e.InnerException, this, message);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute
	{
	}

	public class Transform : Component
	{
		Vector3 local;
		Quaternion localTurn = Quaternion.identity;

		public Transform parent { get; private set; }
		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Quaternion localRotation { get { return localTurn; } set { localTurn = value; } }
		public Vector3 forward { get { return rotation * new Vector3 (0, 0, 1); } }

		public Vector3 position
		{
			get { return parent is null ? local : parent.position + parent.rotation * local; }
			set { local = parent is null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent is null ? localTurn : parent.rotation * localTurn; }
			set { localTurn = parent is null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		/// <summary>
		/// Keeps the world pose; from then on the object follows its parent.
		/// </summary>
		public void SetParent (Transform parent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			this.parent = parent;
			position = p;
			rotation = r;
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}
