/*
 * Tests the password and hashing helpers. A hashed password is 128 characters and differs on every
 * call, yet still validates the right password and rejects others. The digest helpers return
 * lowercase hex of fixed length.
 */
using System;
using PrideRel.Core.Encryption;
using PrideRel.Core.Utility;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class PasswordTests
    {
        [Fact]
        public void HashedPasswordValidatesOnlyTheRightPassword()
        {
            var hash = PasswordHelper.HashPassword("open sesame");

            Assert.Equal(128, hash.Length);
            // Hashing the same password twice gives different strings, so a fresh salt goes into
            // each hash.
            Assert.NotEqual(hash, PasswordHelper.HashPassword("open sesame"));
            Assert.True(PasswordHelper.ValidatePassword("open sesame", hash));
            Assert.False(PasswordHelper.ValidatePassword("open sesame!", hash));
            // A hash one character short of 128 is refused with ArgumentException rather than
            // simply failing to match.
            Assert.Throws<ArgumentException>(() => PasswordHelper.ValidatePassword("open sesame", hash.Substring(0, 127)));
        }

        [Fact]
        public void HashesAreLowercaseHex()
        {
            // The expected digests are lowercase hex: 64 characters from Sha256Hex and 32 from
            // CryptoUtility.Hash. A random salt is also 64 characters.
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", HashingHelper.Sha256Hex("abc"));
            Assert.Equal(64, HashingHelper.GetRandomSalt().Length);
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CryptoUtility.Hash("abc"));
        }
    }
}
