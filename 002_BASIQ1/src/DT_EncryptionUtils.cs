/*
 * Encrypts and decrypts with a Blowfish instance, either over a byte range in place or over
 * strings. The string path turns plain text (encrypt) or a hex string (decrypt) into bytes, pads
 * them with zero bytes to a multiple of 8, ciphers them in place through the byte-range handler,
 * and returns hex (encrypt) or text (decrypt). It returns null when the byte-range handler reports
 * an error.
 */
using System;

public class DT_EncryptionUtils
{
	public const uint	TYPE_DECRYPT					= 1;
	public const uint	TYPE_ENCRYPT					= 2;

	private static String EncryptionHandler(uint type, string key, string buffer)
	{
		int index;
		byte[] b_key = DT_ConvertUtils.ConvertStringToByteArray(key);
		byte[] byter = null;
		String output = null;
		switch (type)
		{
			case TYPE_DECRYPT:
				byter = DT_ConvertUtils.HexToByteArray(buffer);
				break;
			case TYPE_ENCRYPT:
				byter = DT_ConvertUtils.ConvertStringToByteArray(buffer);
				break;
		}

		// The padded size comes from the input string's length: 13 characters gives 13 % 8 = 5, so
		// the new array is 13 + 8 - 5 = 16 bytes, with zeros after the copied data.
		index = buffer.Length % 8;
		if (index != 0)
		{
			int newlength = buffer.Length + 8 - index;
			byte[] new_buf = new byte[newlength];
			Array.Copy(byter, 0, new_buf, 0, byter.Length);
			byter = new_buf;
		}

		uint ret = EncryptionHandler(type, b_key, byter, 0, byter.Length);
		if(ret != 0)
		{
			return null;
		}
		switch (type)
		{
			case TYPE_DECRYPT:
				output = DT_ConvertUtils.ConvertByteArrayToString(byter, (uint)byter.Length);
				break;
			case TYPE_ENCRYPT:
				output = DT_ConvertUtils.ByteArrayToHexString(byter);
				break;
		}
		return output;
	}
	
	private static uint EncryptionHandler(uint type, byte[] key, byte[] buffer, int offset, int length)
	{
		Blowfish blowfish = new Blowfish(key);
		// cipher buffer only in 64bit fractions allowed, i.e. 8,16,24,32, ...
		if(length % 8 != 0)
		{
			// 258 is the error code for a length that is not a whole number of 8-byte blocks;
			// nothing is ciphered in that case.
			return 258;
		}
		switch (type)
		{
			case TYPE_DECRYPT:
				blowfish.Decipher(buffer, offset, length);
				break;
			case TYPE_ENCRYPT:
				blowfish.Encipher(buffer, offset, length);
				break;
		}
		return 0; // No Error
	}

	public static uint Decrypt(byte[] key, byte[] buffer, int offset, int length)
	{
		return EncryptionHandler(TYPE_DECRYPT, key, buffer, offset, length);
	}

	public static String Decrypt(String key, String buffer)
	{
		return EncryptionHandler(TYPE_DECRYPT, key, buffer);
	}

	public static uint Encrypt(byte[] key, byte[] buffer, int offset, int length)
	{
		return EncryptionHandler(TYPE_ENCRYPT, key, buffer, offset, length);
	}

	public static String Encrypt(String key, String buffer)
	{
		return EncryptionHandler(TYPE_ENCRYPT, key, buffer);
	}
}
