// Stand-in for the Unity engine: vectors, random numbers, saved preferences and the browser call.
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
		
			this.x = x;
			this.y = y;
			this.z = z;
			
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
		
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
			
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
		
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
			
		}

		// Moves current toward target by at most maxDistanceDelta, stopping on it.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
		
			Vector3 way = target - current;
			float distance = (float)System.Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
			
			if(distance <= maxDistanceDelta) {
			
				return target;
				
			}
			
			float part = maxDistanceDelta / distance;
			
			return new Vector3(current.x + way.x * part, current.y + way.y * part, current.z + way.z * part);
			
		}

		public override string ToString () {
		
			return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")";
			
		}
	}

	public struct Quaternion {
	}

	public class Random {

		static System.Random generator = new System.Random();

		/// <summary>
		/// The seed feeds System.Random, so a seed gives a different sequence from the one Unity
		/// would give.
		/// </summary>
		public static void InitState (int seed) {
		
			generator = new System.Random(seed);
			
		}

		// The top is excluded.
		public static int Range (int min, int max) {
		
			return generator.Next(min, max);
			
		}

		/// <summary>
		/// NextDouble is below 1, so this stub never returns max, unlike Unity's float Range, which
		/// includes it.
		/// </summary>
		public static float Range (float min, float max) {
		
			return min + (float)generator.NextDouble() * (max - min);
			
		}
	}

	// Kept in memory only.
	public class PlayerPrefs {

		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key) {
		
			return values.GetValueOrDefault(key);
			
		}

		public static void SetInt (string key, int value) {
		
			values[key] = value;
			
		}

		public static void DeleteAll () {
		
			values.Clear();
			
		}
	}

	// Opens nothing: it only reports the address.
	public class Application {

		public static void OpenURL (string url) {
		
			System.Console.WriteLine("OpenURL " + url);
			
		}
	}
}
