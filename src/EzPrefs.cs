using UnityEngine;

/// <summary>
/// Strings kept in PlayerPrefs, encrypted where asked.
/// </summary>

public class EzPrefs
{
	/// <summary>
	/// The stored value of key, decrypted where encrypted; defaultValue where the key has no entry.
	/// </summary>

	public static string GetString (string key, string defaultValue, bool encrypted)
	{
		if (!PlayerPrefs.HasKey (key)) {
			return defaultValue;
		}
		string value = PlayerPrefs.GetString (key, defaultValue);
		return encrypted ? EzCrypto.Decrypt (value) : value;
	}

	/// <summary>
	/// Stores value under key, encrypted where asked.
	/// </summary>

	public static void SetString (string key, string value, bool encrypted)
	{
		PlayerPrefs.SetString (key, encrypted ? EzCrypto.Encrypt (value) : value);
	}
}
