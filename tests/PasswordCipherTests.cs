/*
 * Checks two things about ClsEncryptDecrypt: a string encrypted with one key decrypts only with
 * that key, and file decryption replaces an existing output file rather than writing over its
 * start.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using clsDocumentHandler;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The password cipher: what ClsEncryptDecrypt.Encrypt stores, clsDocumentHandler decrypts with
    /// the same key.
    /// </summary>
    public class PasswordCipherTests
    {
        [Fact]
        public void PasswordRoundTripNeedsTheSameKey()
        {
            string cipher = ClsEncryptDecrypt.Encrypt("Pa55 wörd", "key one");

            Assert.NotEqual("Pa55 wörd", cipher);
            Assert.Equal("Pa55 wörd", ClsEncryptDecrypt.Decrypt(cipher, "key one"));
            string other;
            // A wrong key may throw CryptographicException or return other text, and either counts
            // as failing; null records the throw.
            try { other = ClsEncryptDecrypt.Decrypt(cipher, "key two"); }
            catch (CryptographicException) { other = null; }
            Assert.NotEqual("Pa55 wörd", other);
        }

        // A file decrypted over a longer file left from before holds the plain text alone.
        [Fact]
        public void FileDecryptedOverALongerFileHoldsThePlainTextAlone()
        {
            // A fresh GUID-named folder keeps runs from sharing files.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cipher" + Guid.NewGuid().ToString("N"))).FullName;
            string plain = Path.Combine(folder, "plain.txt"), cipher = Path.Combine(folder, "plain.enc"), output = Path.Combine(folder, "out.txt");
            File.WriteAllText(plain, "short");
            // The output already holds longer text, so any leftover bytes past "short" would show
            // up in the final read.
            File.WriteAllText(output, "an older and much longer decrypted file");

            ClsEncryptDecrypt.Encrypt(plain, cipher, "key one");
            ClsEncryptDecrypt.Decrypt(cipher, output, "key one");

            Assert.Equal("short", File.ReadAllText(output));
        }
    }
}
