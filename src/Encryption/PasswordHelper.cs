/*
 * Stores a password as a random salt followed by the SHA-256 hex of salt plus password; validation
 * splits the stored string at 64 characters and recomputes.
 */
using System;

namespace PrideRel.Core.Encryption {
	public class PasswordHelper {
		public static string HashPassword(string password) {
			string salt = HashingHelper.GetRandomSalt();

			string hash =
				HashingHelper.Sha256Hex(salt + password);

			return salt + hash;
		}

		public static bool ValidatePassword(string password, string correctHash) {
			// Only the first 128 characters are read.
			if (correctHash.Length < 128) throw new ArgumentException("correctHash must be 128 hex characters!");

			string salt = correctHash.Substring(0, 64);
			string hash = correctHash.Substring(64, 64);

			string passwordHash = HashingHelper.Sha256Hex(salt + password);

			return String.Compare(hash, passwordHash) == 0;
		}
	}
}
