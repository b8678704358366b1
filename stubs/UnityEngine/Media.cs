// Stand-in for the Unity engine: sound, animation, particles, UI, and the Android side. Each prints
// what the player would hear or see when it happens; clips and textures are names.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;

		/// <summary>
		/// Play goes through PlayOneShot here, so each call prints one line; Unity's Play instead
		/// restarts the source's own clip.
		/// </summary>
		public void Play ()
		{
			PlayOneShot (clip);
		}

		public void PlayOneShot (AudioClip clip)
		{
			PlayOneShot (clip, 1f);
		}

		/// <summary>
		/// volumeScale is ignored in this stub; Unity scales the source's volume by it.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Host.Print ("sound " + (clip is null ? "none" : clip.name) + " from " + gameObject.name);
		}

		public void Stop ()
		{
			Host.Print ("sound stopped: " + gameObject.name);
		}

		/// <summary>An enabled source plays its looping clip, a disabled one is silent.</summary>
		internal override void Switched ()
		{
			Host.Print ((enabled ? "sound on: " : "sound off: ") + gameObject.name);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();

		public bool GetBool (string name)
		{
			object value;
			return parameters.TryGetValue (name, out value) && (bool)value;
		}

		public void SetBool (string name, bool value)
		{
			Set (name, value);
		}

		public void SetFloat (string name, float value)
		{
			Set (name, value);
		}

		void Set (string name, object value)
		{
			object old;
			if (!parameters.TryGetValue (name, out old) || !old.Equals (value))
			{
				parameters[name] = value;
				Host.Print ("animator " + gameObject.name + ": " + name + " = " + value);
			}
		}
	}

	public class Animation : Behaviour
	{
		bool playing;

		public void Play ()
		{
			Host.Turn (ref playing, true, "animation", gameObject);
		}

		public void Stop ()
		{
			Host.Turn (ref playing, false, "animation", gameObject);
		}
	}

	public class ParticleSystem : Component
	{
		bool playing;

		public void Play ()
		{
			Host.Turn (ref playing, true, "particles", gameObject);
		}

		public void Stop ()
		{
			Host.Turn (ref playing, false, "particles", gameObject);
		}
	}

	public class AndroidJavaObject
	{
		public AndroidJavaObject (string className, params object[] args)
		{
			Host.Print ("AndroidJavaObject " + className + "(" + string.Join (", ", args) + ")");
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}
