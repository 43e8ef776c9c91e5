/*
 * Checks the Ez helpers against a scripted Unity player. Each test sets the platform,
 * reachability, Android ID or microphone list, then compares what the helpers report. The
 * constructor runs before every test and resets the settings and the prefs folder, which the app
 * IDs and the stored unique ID depend on.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One class, since the engine's state is static. Each test plays the Unity player with the same
/// settings and a prefs folder of its own.
/// </summary>

public class EzTests
{
	public EzTests ()
	{
		Application.bundleIdentifier = "com.example.game";
		Application.companyName = "Example";
		Application.productName = "Game";
		Application.version = "1.0";
		// A new empty folder per test means no unique ID saved by an earlier test is found, so
		// each test starts from first use.
		PlayerPrefs.folder = Directory.CreateTempSubdirectory ().FullName;
	}

	[Fact]
	public void PlatformNames ()
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.Equal ("Linux", EzDevice.platform);
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.Equal ("Editor", EzDevice.platform);
		// A value outside the enum must give the fallback name instead of throwing.
		Application.platform = (RuntimePlatform)(-1);
		Assert.Equal ("Unknown", EzDevice.platform);
	}

	[Fact]
	public void NetworkState ()
	{
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.Equal ((false, true, false, true), (EzDevice.noNetwork, EzDevice.hasNetwork, EzDevice.isWifi, EzDevice.isCarrierData));
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.Equal ((true, false, false, false), (EzDevice.noNetwork, EzDevice.hasNetwork, EzDevice.isWifi, EzDevice.isCarrierData));
	}

	[Fact]
	public void BatteryLevelIsFullWhereItCantBeRead ()
	{
		Application.platform = RuntimePlatform.Android;
		Assert.Equal (1f, EzDevice.GetBatteryLevel ());
	}

	[Fact]
	public void AppIDsAreMD5OfTheSettings ()
	{
		// These expected values hold for the four settings the constructor assigns, so changing
		// any of those settings changes them.
		Assert.Equal ("909b4a778ec65d09891e812195b23071", EzIds.appID);
		Assert.Equal ("7693ad91928dbb6fb22677ebe941b909", EzIds.appIDLocalized);
		Assert.Equal ("8ef8d6dd7ed91080f715a4da0700be5e", EzIds.versionID);
	}

	[Fact]
	public void UniqueIDIsAStoredEncryptedGuid ()
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		string uid = EzDevice.GetUniqueID ();
		Assert.True (Guid.TryParse (uid, out _));
		Assert.Equal (uid, EzDevice.GetUniqueID ());
		// The prefs entry under UniqueID must not contain the plain ID text.
		Assert.DoesNotContain (uid, PlayerPrefs.GetString ("UniqueID", null));
		Assert.Equal (EzDevice.GetUniqueIDInMD5 (), EzIds.deviceID);
	}

	[Fact]
	public void AndroidUniqueIDIsAndroidIDElseAGuid ()
	{
		Application.platform = RuntimePlatform.Android;
		AndroidJavaObject.ANDROID_ID = "9774d56d682e549c";
		Assert.Equal ("9774d56d682e549c", EzDevice.GetUniqueID ());
		foreach (string androidID in new[] { "", null }) {
			// Each case gets a fresh folder, so it cannot read back a GUID stored by the case
			// before it.
			PlayerPrefs.folder = Directory.CreateTempSubdirectory ().FullName;
			AndroidJavaObject.ANDROID_ID = androidID;
			Assert.True (Guid.TryParse (EzDevice.GetUniqueID (), out _));
		}
	}

	[Fact]
	public void MicrophoneIsThereWhereADeviceIsListed ()
	{
		// An empty device list must count as no microphone.
		Microphone.devices = new string[0];
		Assert.False (EzDevice.CheckMicrophone ());
		Microphone.devices = new[] { "USB Audio" };
		Assert.True (EzDevice.CheckMicrophone ());
	}
}
