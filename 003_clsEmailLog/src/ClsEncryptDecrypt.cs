/*
 * Encrypts and decrypts byte arrays, strings and whole files with a Rijndael cipher whose key and
 * IV come either from the caller or from a password. Every password overload builds a
 * PasswordDeriveBytes with the same fixed salt and takes 32 bytes for the key and then 16 for the
 * IV. A given password therefore always yields the same key and IV, so each Decrypt overload
 * reverses its matching Encrypt. String overloads carry text as UTF-16 bytes and ciphertext as
 * Base64, and all cipher work ends in the Key/IV byte-array overloads or the file loops.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace clsEmailLog
{
    internal static class ClsEncryptDecrypt
    {
        /// <summary>
        /// Pushes the whole plaintext through an encrypting CryptoStream over a memory buffer.
        /// Close flushes the final padded block, so ToArray must come after it or the last block
        /// would be missing. Key and IV must be sizes Rijndael accepts, for example the 32 and 16
        /// bytes the password overloads derive.
        /// </summary>
        public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms,
                alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();
            return ms.ToArray();
        }
        public static string Encrypt(string clearText, string Password)
        {
            // Unicode here is UTF-16, so "ab" becomes 4 bytes; Decrypt(string, string) must decode
            // with the same encoding to get the text back.
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[]
                {0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c,
    0x44, 0x45, 0x52, 0x30, 0x31});
            // The two GetBytes calls draw successive bytes from one derivation, so the key must be
            // taken before the IV, in this same order on the decrypting side.
            return Convert.ToBase64String(
                Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
        }
        public static byte[] Encrypt(byte[] clearData, string Password)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[]
                {0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c,
    0x44, 0x45, 0x52, 0x30, 0x31});
            return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
        }
        /// <summary>
        /// Streams the file through the cipher rather than loading it whole; fileOut is created or
        /// truncated before anything is written.
        /// </summary>
        public static void Encrypt(string fileIn, string fileOut, string Password)
        {
            System.IO.FileStream fin = new System.IO.FileStream(fileIn, System.IO.FileMode.Open,
                System.IO.FileAccess.Read);
            System.IO.FileStream fout = new System.IO.FileStream(fileOut, System.IO.FileMode.Create,
                System.IO.FileAccess.Write);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[]
                {0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c,
    0x44, 0x45, 0x52, 0x30, 0x31});
            // Create a Rijndael object
            // with the specified key and IV.
            Rijndael alg = Rijndael.Create();
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);
            CryptoStream cs = new CryptoStream(fout,
                alg.CreateEncryptor(), CryptoStreamMode.Write);

            // Copies the input in 4096-byte chunks; the final Read returns 0, which writes nothing
            // and ends the loop.
            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fin.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);

            } while (bytesRead != 0);
            // Closing the CryptoStream writes the padded last block and also closes fout beneath
            // it.
            cs.Close();
            fin.Close();
        }
        /// <summary>
        /// Mirror of the byte-array Encrypt: the ciphertext goes through a decrypting CryptoStream,
        /// and Close handles the final block and strips its padding. Input whose padding does not
        /// check out makes Close throw.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms,
                alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            return ms.ToArray();
        }
        public static string Decrypt(string cipherText, string Password)
        {
            // Expects the Base64 text produced by Encrypt(string, string); text that is not valid
            // Base64 fails here with a FormatException.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[]
                {0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c,
    0x44, 0x45, 0x52, 0x30, 0x31});
            byte[] decryptedData = Decrypt(cipherBytes,
                pdb.GetBytes(32), pdb.GetBytes(16));
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }
        public static byte[] Decrypt(byte[] cipherData, string Password)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[]
                {0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c,
    0x44, 0x45, 0x52, 0x30, 0x31});
            return Decrypt(cipherData,
                pdb.GetBytes(32), pdb.GetBytes(16));
        }
        public static void Decrypt(string fileIn, string fileOut, string Password)
        {
            System.IO.FileStream fin = new System.IO.FileStream(fileIn, System.IO.FileMode.Open,
                System.IO.FileAccess.Read);
            System.IO.FileStream fout = new System.IO.FileStream(fileOut, System.IO.FileMode.Create,
                System.IO.FileAccess.Write);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[]
                {0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c,
    0x44, 0x45, 0x52, 0x30, 0x31});
            Rijndael alg = Rijndael.Create();
            // Key first and IV second, in the same order as the file Encrypt, so both sides derive
            // identical values from the password.
            alg.Key = pdb.GetBytes(32); alg.IV = pdb.GetBytes(16);
            CryptoStream cs = new CryptoStream(fout,
                alg.CreateDecryptor(), CryptoStreamMode.Write);

            int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fin.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);

            } while (bytesRead != 0);
            cs.Close();
            fin.Close();
        }
    }
}
