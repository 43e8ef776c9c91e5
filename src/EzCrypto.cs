using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Hashing and encryption of strings.
/// </summary>

public class EzCrypto
{
	/// <summary>
	/// MD5 of the text's UTF-8 bytes, as 32 lowercase hex digits.
	/// </summary>

	public static string MD5 (string text)
	{
		return Convert.ToHexStringLower (System.Security.Cryptography.MD5.HashData (Encoding.UTF8.GetBytes (text)));
	}

	/// <summary>
	/// AES under a key made from this app's ID; a random IV leads the Base64 result.
	/// </summary>

	public static string Encrypt (string text)
	{
		using (Aes aes = Aes.Create ()) {
			aes.Key = Convert.FromHexString (EzIds.appID);
			return Convert.ToBase64String ([.. aes.IV, .. aes.EncryptCbc (Encoding.UTF8.GetBytes (text), aes.IV)]);
		}
	}

	/// <summary>
	/// Gives back the text that Encrypt was given.
	/// </summary>

	public static string Decrypt (string text)
	{
		byte[] data = Convert.FromBase64String (text);
		using (Aes aes = Aes.Create ()) {
			aes.Key = Convert.FromHexString (EzIds.appID);
			return Encoding.UTF8.GetString (aes.DecryptCbc (data.AsSpan (16), data.AsSpan (0, 16)));
		}
	}
}
