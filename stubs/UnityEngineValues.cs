// Stand-in for the Unity engine's value types and services that the game scripts call.
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString(){ return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector4 {
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w){ this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public static class Debug {
		public static void Log(object message){ System.Console.WriteLine(message); }
		public static void LogError(object message){ System.Console.WriteLine("Error: " + message); }
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Mathf {
		public static float Clamp01(float value){ return value < 0 ? 0 : (value > 1 ? 1 : value); }
		public static float Lerp(float a, float b, float t){ return a + (b - a) * Clamp01(t); }
	}

	//no scenes are written: the level is recorded and logged
	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel(string name){
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	//set by the host
	public static class Screen {
		/// <summary>
		/// These are writable in this stub, while Unity's Screen.width and height are read-only.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public static class Random {
		static System.Random rnd = new System.Random();
		public static int seed{ set{ rnd = new System.Random(value); } }
		public static int Range(int min, int max){ return rnd.Next(min, max); }
	}

	//kept in memory for the run
	public static class PlayerPrefs {
		static Dictionary<string,int> ints = new Dictionary<string,int>();
		public static int GetInt(string key, int defaultValue = 0){ return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value){ ints[key] = value; }
		public static void DeleteAll(){ ints.Clear(); }
		/// <summary>
		/// Save writes nothing in this stub, unlike Unity, which writes the prefs to disk.
		/// </summary>
		public static void Save(){}
	}

	//Resources.Load("X") reads Resources/X.txt beside the program
	public static class Resources {
		public static Object Load(string path){
			string file = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".txt");
			return System.IO.File.Exists(file) ? new TextAsset{ text = System.IO.File.ReadAllText(file) } : null;
		}
	}
}
