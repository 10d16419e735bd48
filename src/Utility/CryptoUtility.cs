/*
 * Hashes a string with MD5 into a 32-character lowercase hexadecimal string.
 */
using System;
using System.Security;
using System.Text;
using System.Security.Cryptography;

namespace PrideRel.Core.Utility
{
	public class CryptoUtility
	{

		public static string Hash(string stringToHash)
		{
			byte[] bytes, hash;
			var md5 = new MD5CryptoServiceProvider();
			
			bytes = Encoding.Default.GetBytes(stringToHash);
			hash = md5.ComputeHash(bytes);

			// BitConverter gives dash-separated uppercase pairs such as "AB-01", which become
			// "ab01" after the next two steps.
			string returnValue = BitConverter.ToString(hash);
			returnValue = returnValue.Replace("-", "");
			returnValue = returnValue.ToLowerInvariant();
			return returnValue;
		}
	}
}
