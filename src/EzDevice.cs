using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Helper class for querying device information.
/// </summary>

public class EzDevice
{
	const string UNIQUE_ID = "UniqueID";
		
	/// <summary>
	/// Returns a platform name that can be used for net communications
	/// </summary>
	
	static public string platform
	{
		get
		{
			switch(Application.platform)
			{
			case RuntimePlatform.Android:
				return "Android";
			case RuntimePlatform.IPhonePlayer:
				return "iOS";
			case RuntimePlatform.WebGLPlayer:
				return "WebGL";
			case RuntimePlatform.WindowsPlayer:
				return "Windows";
			case RuntimePlatform.LinuxPlayer:
				return "Linux";
			case RuntimePlatform.OSXPlayer:
			case RuntimePlatform.OSXDashboardPlayer:
				return "OSX";
			case RuntimePlatform.PS4:
				return "PS4";
			case RuntimePlatform.PSM:
				return "PSM";
			case RuntimePlatform.PSP2:
				return "PSP2";
			case RuntimePlatform.WiiU:
				return "Wii";
			case RuntimePlatform.XboxOne:
				return "Xbox";
			case RuntimePlatform.SamsungTVPlayer:
				return "SamsungTV";
			case RuntimePlatform.tvOS:
				return "tvOS";
			case RuntimePlatform.TizenPlayer:
				return "Tizon";
			// Every editor host reports "Editor", whatever the operating system.
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.WindowsEditor:
			case RuntimePlatform.LinuxEditor:
				return "Editor";
			default:
				return "Unknown";
			}
		}
	}
		
	/// <summary>
	/// Whether the device has no data connectivity.
	/// </summary>

	static public bool noNetwork { get { return Application.internetReachability == NetworkReachability.NotReachable; } }

	/// <summary>
	/// Whether the device is connected via WiFi, LAN or carrier data.
	/// </summary>
	static public bool hasNetwork {
		get {
			// The reachability states other than NotReachable are exactly these two, so this is
			// always the opposite of noNetwork.
			return isWifi || isCarrierData;
		}
	}
	/// <summary>
	/// Whether the device is connected via WiFi or LAN.
	/// </summary>

	static public bool isWifi { get { return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork; } }

	/// <summary>
	/// Whether the device is connected via carrier data network.
	/// </summary>

	static public bool isCarrierData { get { return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork; } }

	public static string GetUniqueID()
	{
		// A stored ID is returned first, so after the first call every later call gives the same
		// value across launches.
		string uid = EzPrefs.GetString(UNIQUE_ID, string.Empty, true);

		if(!string.IsNullOrEmpty(uid))
		{
			return uid;
		}

		switch(Application.platform)
		{
			case RuntimePlatform.Android:
				try
				{
					AndroidJavaClass playerCls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = playerCls.GetStatic<AndroidJavaObject>("currentActivity");
					AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
					AndroidJavaClass secureCls = new AndroidJavaClass ("android.provider.Settings$Secure");
					// ANDROID_ID can come back null or empty; that case falls through to the
					// random GUID below.
					uid = secureCls.CallStatic<string>("getString", contentResolver, secureCls.GetStatic<string>("ANDROID_ID"));
				}
				catch(AndroidJavaException ex)
				{
					Debug.Log("Get android id failed :" + ex.Message);
				}
				break;
		}
		
		// Reached on every platform but Android, and on Android when the lookup failed or gave
		// nothing.
		if(string.IsNullOrEmpty(uid))
		{
			uid = Guid.NewGuid().ToString();
			Debug.Log("Generate uuid for unique id of this device");
		}

		// The new ID is stored so it is created only once; without this each call would give a
		// fresh GUID.
		EzPrefs.SetString(UNIQUE_ID, uid, true);
		return uid;
	}

	public static string GetUniqueIDInMD5()
	{
		return EzCrypto.MD5(GetUniqueID());
	}
		
	/// <summary>
	/// Device battery level.
	/// 0 means empty, 1 means full; returns 1 where the level can't be read.
	/// </summary>
	public static float GetBatteryLevel()
	{
		// Stays 1 (full) on every platform but Android, and when reading or parsing fails.
		float batteryLevel = 1;

		switch(Application.platform)
		{
		case RuntimePlatform.Android:
			try
			{
				string level = File.ReadAllText("/sys/class/power_supply/battery/capacity");
				// The file is read as a whole percentage, so "57" gives 0.57; any text that is not
				// an integer throws and is caught below.
				batteryLevel = int.Parse(level)/100f;
			}
			catch(Exception ex)
			{
				Debug.Log("Failed to read android battery level; " + ex.Message);
			}
			break;
		}
		
		return batteryLevel;
	}

	public static bool CheckMicrophone()
	{
		return Microphone.devices.Length > 0;
	}
}
