/*
 * Hex helpers for hashing. Sha256Hex hashes the UTF-8 bytes of the text and returns 64 lowercase
 * hex characters, and GetRandomSalt turns 32 random bytes into 64 hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace PrideRel.Core.Encryption
{
    public static class HashingHelper
    {
		public static string Sha256Hex(string toHash)
		{		
			using var sha = new SHA256Managed();
			byte[] toHashBytes = Encoding.UTF8.GetBytes(toHash);
			byte[] hashBytes = sha.ComputeHash(toHashBytes);
			return BytesToHex(hashBytes);
		}
		public static string BytesToHex(byte[] toConvert) {
			StringBuilder sb = new StringBuilder(toConvert.Length * 2);
			foreach(byte b in toConvert) {
				// "x2" pads each byte to two digits; for example, 10 becomes "0a".
				sb.Append(b.ToString("x2"));
			}
			return(sb.ToString());
		}
		public static string GetRandomSalt() {
			using var rng = new RNGCryptoServiceProvider();
			var buffer = new byte[32];
			rng.GetBytes(buffer);
			return BytesToHex(buffer);
		}
    }
}
