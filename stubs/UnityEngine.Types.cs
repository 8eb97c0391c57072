// Stand-in for the rest of the Unity engine that the scripts call: its value types, settings, input, player
// prefs, components and assets. Not rebuilt: state that the scripts set and read, with the few effects this
// machine can give (a file for the prefs, a blank PNG for a screenshot, a printed line for a sound or a link).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using BigGustave;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = (float)Math.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
			return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		const float Radians = (float)Math.PI / 180;

		Quaternion(System.Numerics.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		System.Numerics.Quaternion Numeric { get { return new System.Numerics.Quaternion(x, y, z, w); } }
		public static Quaternion identity { get { return new Quaternion(System.Numerics.Quaternion.Identity); } }
		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.Numeric * b.Numeric); }

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians));
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Euler(euler.x, euler.y, euler.z);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(System.Numerics.Quaternion.Slerp(a.Numeric, b.Numeric, Math.Clamp(t, 0, 1)));
		}

		// Turns +z toward forward, with no roll about it.
		public static Quaternion LookRotation(Vector3 forward)
		{
			double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return Euler((float)pitch / Radians, (float)Math.Atan2(forward.x, forward.z) / Radians, 0);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color clear { get { return new Color(0, 0, 0, 0); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color operator +(Color c, Color d) { return new Color(c.r + d.r, c.g + d.g, c.b + d.b, c.a + d.a); }
		public static Color operator -(Color c, Color d) { return new Color(c.r - d.r, c.g - d.g, c.b - d.b, c.a - d.a); }
		public static Color operator *(Color c, float f) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }

		public static Color Lerp(Color from, Color to, float t)
		{
			return from + (to - from) * Math.Clamp(t, 0, 1);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum KeyCode { None, Return, Escape, Space, F12 }

	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName)
		{
		}
	}

	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		/// <summary>
		/// Here deltaTime is fixed at 1/60 s unless captureFramerate is set, and it advances only
		/// through EngineHost.Play. Unity's deltaTime follows the real time between frames.
		/// </summary>
		public static float deltaTime { get; internal set; } = 1f / 60;
		public static int frameCount { get; internal set; }
		public static int captureFramerate;
	}

	public static class Mathf
	{
		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
	}

	public static class Input
	{
		internal static Dictionary<KeyCode, int> pressed = new Dictionary<KeyCode, int>();

		public static bool GetKeyDown(KeyCode key)
		{
			// Each key keeps a single recorded frame. GetKeyDown is true only in that frame and
			// GetKeyUp only in the next, unlike Unity, which follows the real key.
			return pressed.TryGetValue(key, out int frame) && frame == Time.frameCount;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return pressed.TryGetValue(key, out int frame) && frame + 1 == Time.frameCount;
		}
	}

	// Keeps its ints in a file in the working folder, so they last between runs.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			return File.Exists(FileName) ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key)
		{
			Read().TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		// Takes effect at the end of the frame; scenes are not written, so nothing else loads.
		public static void LoadLevel(int index)
		{
			EngineHost.levelToLoad = index;
		}

		// No browser here: the address is printed.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		// No renderer: a blank PNG of the screen's size.
		public static void CaptureScreenshot(string filename)
		{
			using (FileStream file = File.Create(filename))
			{
				PngBuilder.Create(Screen.width, Screen.height, false).Save(file);
			}
		}
	}

	public static class QualitySettings
	{
		static int level;

		/// <summary>
		/// This stub ignores applyExpensiveChanges and stores any index as given. Unity uses that
		/// flag to decide whether costly changes, such as anti-aliasing, are applied.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Resources
	{
		/// <summary>
		/// Unity returns an AsyncOperation and prints nothing. This stub returns nothing, runs a
		/// garbage collection at once and prints a line.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
			GC.Collect();
			Debug.Log("Unloaded unused assets");
		}
	}

	public static class Network
	{
		public static NetworkPlayer player { get { return new NetworkPlayer(); } }
	}

	public struct NetworkPlayer
	{
		// This machine's own IPv4 address, 127.0.0.1 when it has none.
		public string ipAddress
		{
			get
			{
				return NetworkInterface.GetAllNetworkInterfaces()
					.Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					.SelectMany(n => n.GetIPProperties().UnicastAddresses)
					.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
					.Select(a => a.Address.ToString()).FirstOrDefault() ?? "127.0.0.1";
			}
		}
	}

	public static class SystemInfo
	{
		/// <summary>
		/// This is the operating system's description, not a device model as in Unity.
		/// </summary>
		public static string deviceModel = RuntimeInformation.OSDescription;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class GUI
	{
		public static int depth;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 640 by 360 whatever the display, unlike Unity, which reports the
		/// current screen or window size. CaptureScreenshot uses this size.
		/// </summary>
		public static int width { get { return 640; } }
		public static int height { get { return 360; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class SpriteRenderer : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	// No sound device: playing prints the clip.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("AudioSource plays " + (clip ? clip.name : "no clip"));
		}
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}
}
