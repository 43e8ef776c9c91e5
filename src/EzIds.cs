using UnityEngine;
using System.Security.Cryptography;

/// <summary>
/// The IDs of this app; taken from unique system properties.
/// You can check them at any time if you need a unique ID that's
/// specific to this device or your application.
/// </summary>
public class EzIds
{
    /// <summary>
    /// The package ID of this bundle. For Apple apps it's bundleIdentifier.
    /// </summary>
    public static string bundleID {
		get {
			return Application.bundleIdentifier;
		}
	}

	/// <summary>
	/// Unique ID of this device.
	/// </summary>

	public static string deviceID {
		get {
			// Worked out once per process; a stored device ID that changes later is not picked up
			// here.
			if (_deviceID == null) {
				_deviceID = EzDevice.GetUniqueIDInMD5 ();
			}
			return _deviceID;
		}
	}

	/// <summary>
	/// Unique ID of this app.
	/// </summary>

	public static string appID {
		get {
			if (_appID == null) {
				// Depends on the bundle ID alone, so it stays the same across versions.
				_appID = EzCrypto.MD5 (bundleID);
			}
			return _appID;
		}
	}

	/// <summary>
	/// Unique ID of this app. May change based on localization/language.
	/// </summary>

	public static string appIDLocalized {
		get {
			if (_appIDLocalized == null) {
				// The names are joined with no separator, and renaming the company or product
				// changes this ID.
				_appIDLocalized = EzCrypto.MD5 (Application.companyName + Application.productName + bundleID);
			}
			return _appIDLocalized;
		}
	}

	/// <summary>
	/// Unique ID of this version of app.
	/// </summary>

	public static string versionID {
		get {
			if (_versionID == null) {
				// Any change to Application.version gives a new ID for the same bundle.
				_versionID = EzCrypto.MD5 (bundleID + Application.version);
			}
			return _versionID;
		}
	}

	private static string _deviceID;
	private static string _appID;
	private static string _appIDLocalized;
	private static string _versionID;
}
