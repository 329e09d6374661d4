// Stand-in for the Unity engine: only what the scripts call, and what the start needs to do the engine's part
// (creating objects, waking their components, sending them Start and Update).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine{

	public class Component{
		public GameObject gameObject;

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour: Component{}

	public class GameObject{
		public string name;
		private List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
		}

		/// <summary>
		/// Adds the component and wakes it, as the engine calls Awake.
		/// </summary>
		public T AddComponent<T>() where T: Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			call(component, "Awake");
			return component;
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method of that name, such as Start or Update, on each component that has one.
		/// </summary>
		public void SendMessage(string methodName){
			foreach (Component component in components){
				call(component, methodName);
			}
		}

		private static void call(Component component, string methodName){
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class AudioClip{
		public string name;
	}

	public struct Color{}

	/// <summary>
	/// Keeps what it plays: the clip and whether it plays, and the one-shots under way.
	/// </summary>
	public class AudioSource: Component{
		public AudioClip clip;
		public bool isPlaying;
		public List<AudioClip> oneShots = new List<AudioClip>();

		public void Play(){
			isPlaying = true;
		}

		public void PlayDelayed(float delay){
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1){
			oneShots.Add(clip);
		}

		public void Stop(){
			isPlaying = false;
			oneShots.Clear();
		}
	}

	public class Animator{
		private Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value){
			integers[name] = value;
		}

		public int GetInteger(string name){
			return integers.GetValueOrDefault(name);
		}
	}
}

namespace UnityEngine.UI{

	public class Text{
		public string text;
	}
}
