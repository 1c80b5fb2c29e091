/*
 * Derives a 32-byte AES key and a 32-byte HMAC-SHA256 key from all the given keys joined by
 * newlines, using PBKDF2 with 1000 << workFactor rounds. Files are written as header, MAC and AES
 * cipher text. DecryptFile checks the magic bytes, length, key count and MAC before decrypting.
 * Single values use SHA-256 of their key string as the key, with a random IV stored before the
 * cipher text. EncryptAndWriteToFile and DecryptFile add failures to MessageHandler and return
 * false; the secure-string methods let exceptions reach the caller.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ErrorHandler;

namespace Security
{
	/// <summary>
	/// Encrypts record files with AES under a key stretched from all the given keys, and protects
	/// single values (secure fields) with a key string of their own.
	/// File layout: "CSF", format version, work factor, key count, salt, IV, HMAC, cipher text.
	/// </summary>
	public class Cryptographer
	{
		const int FileVersion = 1;
		/// <summary>
		/// Offsets: bytes 0-2 magic, 3 version, 4 work factor, 5 key count, 6-21 salt, 22-37 IV,
		/// 38-69 HMAC, cipher text from 70.
		/// </summary>
		const int HeaderLength = 6, SaltLength = 16, IVLength = 16, MacLength = 32;
		const string FileLayerKey = "FILE_OBFUSCATION_KEY_PLACEHOLDER";
		static readonly byte[] Magic = Encoding.ASCII.GetBytes("CSF");

		public static Encoding ByteEncoding = Encoding.UTF8;

		/// <summary>
		/// Strength of the key stretching: each step doubles the rounds.
		/// </summary>
		public int WorkFactor { get; set; }

		public Cryptographer(int workFactor)
		{
			WorkFactor = workFactor;
		}

		public static string CreateMD5(string input)
		{
			using (MD5 md5 = MD5.Create())
				return ToHex(md5.ComputeHash(ByteEncoding.GetBytes(input)));
		}

		public static string SHA256HashPassPhrase(string passPhrase)
		{
			return ToHex(Hash(passPhrase));
		}

		public bool EncryptAndWriteToFile(string path, string[] keys, string text)
		{
			try
			{
				// Clamped to 0..16 so it fits the header byte; 4 gives 1000 << 4 = 16,000 rounds,
				// and 16 gives 65,536,000.
				int workFactor = Math.Max(0, Math.Min(WorkFactor, 16));
				byte[] salt = RandomBytes(SaltLength), iv = RandomBytes(IVLength);
				// The text is layered before AES, and DecryptFile returns the bytes still layered.
				byte[] plain = Layer(ByteEncoding.GetBytes(text), FileLayerKey, FileVersion);
				byte[] encKey, macKey;
				DeriveKeys(keys, salt, workFactor, out encKey, out macKey);
				byte[] cipher = Transform(plain, encKey, iv, true);

				byte[] header = new byte[HeaderLength + SaltLength + IVLength];
				Magic.CopyTo(header, 0);
				header[3] = FileVersion;
				header[4] = (byte)workFactor;
				header[5] = (byte)keys.Length;
				salt.CopyTo(header, HeaderLength);
				iv.CopyTo(header, HeaderLength + SaltLength);
				// The MAC covers the whole 38-byte header as well as the cipher text, so altering
				// the stored work factor, key count, salt or IV fails the check.
				byte[] mac = Mac(macKey, header, cipher);

				using (FileStream fs = File.Create(path))
				{
					fs.Write(header, 0, header.Length);
					fs.Write(mac, 0, mac.Length);
					fs.Write(cipher, 0, cipher.Length);
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageHandler.AppendToErrorMessage(ex.Message);
				return false;
			}
		}

		public bool DecryptFile(string path, string[] keys, ref byte[] plain)
		{
			try
			{
				byte[] data = File.ReadAllBytes(path);
				int headerLength = HeaderLength + SaltLength + IVLength;
				// ReadVersion fails for fewer than 6 bytes, which keeps data[5] in range; under 70
				// bytes there is no room for a MAC.
				if (ReadVersion(data) < 0 || data.Length < headerLength + MacLength || data[5] != keys.Length)
				{
					MessageHandler.AppendToErrorMessage("The file is damaged or was made with other keys.");
					return false;
				}
				byte[] header = Slice(data, 0, headerLength);
				byte[] mac = Slice(data, headerLength, MacLength);
				byte[] cipher = Slice(data, headerLength + MacLength, data.Length - headerLength - MacLength);
				byte[] encKey, macKey;
				// Rounds come from the stored work factor, not this instance's WorkFactor, so
				// files made with another setting still open.
				DeriveKeys(keys, Slice(data, HeaderLength, SaltLength), data[4], out encKey, out macKey);

				byte[] expected = Mac(macKey, header, cipher);
				int diff = 0;
				// All 32 bytes are compared without stopping at the first difference.
				for (int i = 0; i < MacLength; i++)
					diff |= expected[i] ^ mac[i];
				if (diff != 0)
				{
					MessageHandler.AppendToErrorMessage("The key does not match the file, or the file is damaged.");
					return false;
				}
				plain = Transform(cipher, encKey, Slice(data, HeaderLength + SaltLength, IVLength), false);
				return true;
			}
			catch (Exception ex)
			{
				MessageHandler.AppendToErrorMessage(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// The format version of an encrypted file, or -1 when it is missing or not one.
		/// </summary>
		public static int GetFileVersion(string path)
		{
			byte[] header = ReadHeader(path);
			return header == null ? -1 : ReadVersion(header);
		}

		public static bool FileUsesTwoFactor(string path)
		{
			byte[] header = ReadHeader(path);
			// True only for a CSF file whose key count byte is 2; missing, short or foreign files
			// give false.
			return header != null && ReadVersion(header) >= 0 && header[5] == 2;
		}

		public string DecodeSecureBuffer(byte[] buf, string key, int version)
		{
			return ByteEncoding.GetString(Layer(buf, key, version));
		}

		/// <summary>
		/// Encrypts one value under the key string; the Base64 result holds no record delimiters.
		/// </summary>
		public string GenerateSecureString(string value, string key, int version)
		{
			byte[] iv = RandomBytes(IVLength);
			// Hashing the key string gives a 32-byte AES-256 key; a 5-byte value pads to one
			// 16-byte block, so IV plus cipher is 32 bytes, or 44 Base64 characters.
			byte[] cipher = Transform(ByteEncoding.GetBytes(value), Hash(key), iv, true);
			byte[] output = new byte[IVLength + cipher.Length];
			iv.CopyTo(output, 0);
			cipher.CopyTo(output, IVLength);
			return Convert.ToBase64String(output);
		}

		public string DecodeSecureString(string value, string key, int version)
		{
			byte[] data = Convert.FromBase64String(value);
			byte[] plain = Transform(Slice(data, IVLength, data.Length - IVLength), Hash(key), Slice(data, 0, IVLength), false);
			return ByteEncoding.GetString(plain);
		}

		void DeriveKeys(string[] keys, byte[] salt, int workFactor, out byte[] encKey, out byte[] macKey)
		{
			// Both keys come from one PBKDF2 stream: the first 32 bytes are the AES key and the
			// next 32 the HMAC key.
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(ByteEncoding.GetBytes(string.Join("\n", keys)), salt, 1000 << workFactor))
			{
				encKey = kdf.GetBytes(32);
				macKey = kdf.GetBytes(32);
			}
		}

		// The layer a file of the given version puts on its text before encryption; applying it
		// twice gives the input back.
		static byte[] Layer(byte[] data, string key, int version)
		{
			byte[] output = (byte[])data.Clone();
			if (version >= 1)
			{
				// The 32-byte SHA-256 pad repeats, so output[32] uses pad[0] again; version 0
				// returns an unchanged copy.
				byte[] pad = Hash(key);
				for (int i = 0; i < output.Length; i++)
					output[i] ^= pad[i % pad.Length];
			}
			return output;
		}

		static byte[] Transform(byte[] input, byte[] key, byte[] iv, bool encrypt)
		{
			using (Aes aes = Aes.Create())
			using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
				return transform.TransformFinalBlock(input, 0, input.Length);
		}

		static byte[] Mac(byte[] key, byte[] header, byte[] cipher)
		{
			using (HMACSHA256 hmac = new HMACSHA256(key))
			{
				hmac.TransformBlock(header, 0, header.Length, null, 0);
				hmac.TransformFinalBlock(cipher, 0, cipher.Length);
				return hmac.Hash;
			}
		}

		static byte[] ReadHeader(string path)
		{
			try
			{
				using (FileStream fs = File.OpenRead(path))
				{
					byte[] header = new byte[HeaderLength];
					// A file shorter than 6 bytes, or one that cannot be opened, gives null.
					return fs.Read(header, 0, HeaderLength) == HeaderLength ? header : null;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		static int ReadVersion(byte[] header)
		{
			bool isFile = header.Length >= HeaderLength && header[0] == Magic[0] && header[1] == Magic[1] && header[2] == Magic[2];
			return isFile ? header[3] : -1;
		}

		static byte[] Hash(string text)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(ByteEncoding.GetBytes(text));
		}

		static byte[] RandomBytes(int count)
		{
			byte[] bytes = new byte[count];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			return bytes;
		}

		static byte[] Slice(byte[] data, int start, int count)
		{
			byte[] part = new byte[count];
			Array.Copy(data, start, part, 0, count);
			return part;
		}

		static string ToHex(byte[] bytes)
		{
			StringBuilder sb = new StringBuilder();
			// Lowercase two-digit hex, so SHA-256 gives 64 characters and MD5 gives 32.
			foreach (byte b in bytes)
				sb.Append(b.ToString("x2"));
			return sb.ToString();
		}
	}
}
