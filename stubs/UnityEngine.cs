// Stand-in for the Unity engine, which is not rebuilt: only what the scripts and the example call.
// PlayerPrefs is held in memory; Application.loadedLevelName is set by whoever loads a scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		// Calls the named method, public or not, as the engine calls Awake, Start and Update.
		public void SendMessage(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, null);
			}
		}
	}

	public class GameObject {
		public bool activeSelf = true;
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			components.Add(component);
			component.SendMessage("Awake");
			return component;
		}

		public T GetComponent<T>() where T : MonoBehaviour {
			return (T)components.Find(component => component is T);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static bool HasKey(string key) {
			return prefs.ContainsKey(key);
		}

		public static string GetString(string key) {
			return HasKey(key) ? prefs[key] : "";
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static int GetInt(string key) {
			return HasKey(key) ? int.Parse(prefs[key]) : 0;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value.ToString();
		}

		public static void DeleteAll() {
			prefs.Clear();
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName = "";
	}

	public static class Mathf {
		public static int Max(int a, int b) {
			return Math.Max(a, b);
		}
	}
}
