// A stand-in for the Unity engine, which can't run here: only the UnityEngine members that src/ calls.
// The host (the example, the tests) plays the Unity player by setting its player settings and device state.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor, OSXPlayer, WindowsPlayer, OSXDashboardPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor,
		WebGLPlayer, PS4, PSM, PSP2, WiiU, XboxOne, SamsungTVPlayer, tvOS, TizenPlayer
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string bundleIdentifier, companyName, productName, version;

		/// <summary>
		/// Starts as the player of the OS this runs on.
		/// </summary>
		public static RuntimePlatform platform = OperatingSystem.IsWindows () ? RuntimePlatform.WindowsPlayer
			: OperatingSystem.IsMacOS () ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable ()
			? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Kept on disk, a file per key, so that a value outlives the process.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string folder = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs");

		public static bool HasKey (string key)
		{
			return File.Exists (Path.Combine (folder, key));
		}

		public static string GetString (string key, string defaultValue)
		{
			return HasKey (key) ? File.ReadAllText (Path.Combine (folder, key)) : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Directory.CreateDirectory (folder);
			File.WriteAllText (Path.Combine (folder, key), value);
		}
	}

	public static class Microphone
	{
		/// <summary>
		/// The capture devices in ALSA's list of PCM devices, where this machine has one; else none.
		/// </summary>
		public static string[] devices = File.Exists ("/proc/asound/pcm")
			? File.ReadAllLines ("/proc/asound/pcm").Where (l => l.Contains (": capture")).Select (l => l.Split (" : ")[1]).ToArray ()
			: new string[0];
	}

	/// <summary>
	/// There is no Java VM here: while ANDROID_ID is null every call into Java throws.
	/// </summary>
	public class AndroidJavaObject
	{
		/// <summary>
		/// The device's Settings.Secure.ANDROID_ID, which CallStatic("getString", …) gives back.
		/// </summary>
		public static string ANDROID_ID;

		public T Call<T> (string methodName, params object[] args) { return Java<T> (methodName); }

		public T GetStatic<T> (string fieldName) { return Java<T> (fieldName); }

		public T CallStatic<T> (string methodName, params object[] args) { return Java<T> (methodName); }

		static T Java<T> (string name)
		{
			if (ANDROID_ID == null) {
				throw new AndroidJavaException ("No Java VM for " + name);
			}
			return (T)(typeof(T) == typeof(string) ? (name == "getString" ? ANDROID_ID : name) : (object)new AndroidJavaObject ());
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) { }
	}

	public class AndroidJavaException : Exception
	{
		public AndroidJavaException (string message) : base (message) { }
	}
}
