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
            try { other = ClsEncryptDecrypt.Decrypt(cipher, "key two"); }
            catch (CryptographicException) { other = null; }
            Assert.NotEqual("Pa55 wörd", other);
        }
    }
}
