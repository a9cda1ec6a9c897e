using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace GalriZa
{
	/// <summary>
	/// Every password overload builds its key and IV the same way: a fresh PasswordDeriveBytes over
	/// the password with the same 13-byte salt, then 32 bytes for the key, then 16 for the IV. The
	/// string overloads add UTF-16 (Encoding.Unicode) text and Base64 on top. Changing the salt,
	/// the order of the GetBytes calls or the text encoding makes earlier output undecryptable.
	/// </summary>
	static internal class ClsEncryptDecrypt
	{
		// Encrypt a byte array into a byte array using a key and an IV
		static internal byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
		{
			// Create a MemoryStream to accept the encrypted bytes 
			MemoryStream ms = new MemoryStream();

			// Create a symmetric algorithm. 
			Rijndael alg = Rijndael.Create();

			// Now set the key and the IV. 
			// We need the IV (Initialization Vector) because
			// the algorithm is operating in its default 
			// mode called CBC (Cipher Block Chaining). 
			// The IV is XORed with the first block 
			// of the data before it is encrypted, and then each
			// encrypted block is XORed with the 
			// following block of plaintext. 
			alg.Key = Key;
			// The Key setter accepts only 16, 24 or 32 bytes and the IV setter only 16 (the block
			// size); any other length throws CryptographicException.
			alg.IV = IV;

			// Create a CryptoStream through which we are going to be
			// pumping our data. 
			// CryptoStreamMode.Write means that we are going to be 
			// writing data to the stream and the output will be written
			// in the MemoryStream we have provided. 
			CryptoStream cs = new CryptoStream(ms,
				alg.CreateEncryptor(), CryptoStreamMode.Write);

			// Write the data and make it do the encryption 
			cs.Write(clearData, 0, clearData.Length);

			// Close the crypto stream (or do FlushFinalBlock). 
			// This will tell it that we have done our encryption and
			// there is no more data coming in, 
			// and it is now a good time to apply the padding and
			// finalize the encryption process. 
			cs.Close();

			// Now get the encrypted data from the MemoryStream.
			byte[] encryptedData = ms.ToArray();

			// With the default PKCS7 padding the result is always whole 16-byte blocks and always
			// longer than the input, e.g. 20 bytes -> 32, 32 bytes -> 48, empty -> 16.
			return encryptedData;
		}

		// Encrypt a string into a string using a password 
		//    Uses Encrypt(byte[], byte[], byte[]) 

		static internal string Encrypt(string clearText, string Password)
		{
			// First we need to turn the input string into a byte array. 
			byte[] clearBytes =
			  System.Text.Encoding.Unicode.GetBytes(clearText);

			// Then, we need to turn the password into Key and IV 
			// We are using salt to make it harder to guess our key
			// using a dictionary attack - 
			// trying to guess a password by enumerating all possible words. 
			System.Security.Cryptography.PasswordDeriveBytes pdb =
				new System.Security.Cryptography.PasswordDeriveBytes(Password,
				new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				0x00, 0x00, 0x00, 0x00, 0x00 });

			// Now get the key/IV and do the encryption using the
			// function that accepts byte arrays. 
			// Using PasswordDeriveBytes object we are first getting
			// 32 bytes for the Key 
			// (the default Rijndael key length is 256bit = 32bytes)
			// and then 16 bytes for the IV.
			// IV should always be the block size, which is by default
			// 16 bytes (128 bit) for Rijndael. 
			byte[] encryptedData = Encrypt(clearBytes,
				pdb.GetBytes(32), pdb.GetBytes(16));

			// Now we need to turn the resulting byte array into a string.
			// Base64 is used because not all byte values can be
			// represented by characters. 
			return Convert.ToBase64String(encryptedData);

		}

		// Encrypt bytes into bytes using a password 
		//    Uses Encrypt(byte[], byte[], byte[]) 

		static internal byte[] Encrypt(byte[] clearData, string Password)
		{
			// We need to turn the password into Key and IV. 
			// We are using salt to make it harder to guess our key
			// using a dictionary attack - 
			// trying to guess a password by enumerating all possible words. 
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
				new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				0x00, 0x00, 0x00, 0x00 });

			// Now get the key/IV and do the encryption using the function
			// that accepts byte arrays. 
			// Using PasswordDeriveBytes object we are first getting 32 bytes
			// for the Key 
			// (the default Rijndael key length is 256bit = 32bytes)
			// and then 16 bytes for the IV.
			// IV should always be the block size, which is by default
			// 16 bytes (128 bit) for Rijndael. 
			return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
		}

		static internal void Encrypt(string fileIn, string fileOut, string Password)
		{
			// First we are going to open the file streams 
			FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
			// The input is opened first, so a missing fileIn throws before fileOut is created or
			// truncated.
			FileStream fsOut = new FileStream(fileOut, FileMode.Create,
									FileAccess.Write);

			// Then we are going to derive a Key and an IV from the
			// Password and create an algorithm 
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
				new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				0x00, 0x00, 0x00, 0x00 });

			// This must be derived exactly as in Decrypt(byte[], string), so a file written here
			// can also be decrypted from its full contents in memory.
			Rijndael alg = Rijndael.Create();
			// Key is taken before IV, since each GetBytes call continues the derived stream;
			// swapping them yields different values.
			alg.Key = pdb.GetBytes(32);
			alg.IV = pdb.GetBytes(16);

			// The encryptor writes straight into fsOut, and closing cs writes the final padded
			// block and closes fsOut as well.
			CryptoStream cs = new CryptoStream(fsOut,
				alg.CreateEncryptor(), CryptoStreamMode.Write);


			// The buffer size affects only speed, since CryptoStream holds partial blocks between
			// writes and the output is identical for any size.
			int bufferLen = 4096;
			byte[] buffer = new byte[bufferLen];
			int bytesRead;

			// The last pass writes zero bytes, which adds nothing. An empty input file still
			// yields one 16-byte padding block when cs is closed.
			do
			{
				// read a chunk of data from the input file
				bytesRead = fsIn.Read(buffer, 0, bufferLen);

				// encrypt it
				cs.Write(buffer, 0, bytesRead);

			} while (bytesRead != 0);

			// close everything

			// this will also close the underlying fsOut stream
			cs.Close();
			fsIn.Close();
		}

		/// <summary>
		/// cipherData must be a whole number of 16-byte blocks. A wrong key, IV or corrupted data
		/// usually fails the padding check at cs.Close with a CryptographicException.
		/// </summary>
		static internal byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
		{
			// Create a MemoryStream that is going to accept the
			// decrypted bytes 
			MemoryStream ms = new MemoryStream();

			// Create a symmetric algorithm. 
			Rijndael alg = Rijndael.Create();

			// Now set the key and the IV. 
			// We need the IV (Initialization Vector) because the algorithm
			// is operating in its default 
			// mode called CBC (Cipher Block Chaining). The IV is XORed with
			// the first block 
			// of the data after it is decrypted, and then each decrypted
			// block is XORed with the previous 
			// cipher block. 
			alg.Key = Key;
			alg.IV = IV;

			// Create a CryptoStream through which we are going to be
			// pumping our data. 
			// CryptoStreamMode.Write means that we are going to be
			// writing data to the stream 
			// and the output will be written in the MemoryStream
			// we have provided. 
			CryptoStream cs = new CryptoStream(ms,
				alg.CreateDecryptor(), CryptoStreamMode.Write);

			// Write the data and make it do the decryption 
			cs.Write(cipherData, 0, cipherData.Length);

			// Close the crypto stream (or do FlushFinalBlock). 
			// This will tell it that we have done our decryption
			// and there is no more data coming in, 
			// and it is now a good time to remove the padding
			// and finalize the decryption process.
			cs.Close();

			// Now get the decrypted data from the MemoryStream. 
			byte[] decryptedData = ms.ToArray();

			// The result is 1 to 16 bytes shorter than cipherData, the removed padding.
			return decryptedData;
		}

		// Decrypt a string into a string using a password 
		//    Uses Decrypt(byte[], byte[], byte[]) 

		static internal string Decrypt(string cipherText, string Password)
		{
			// First we need to turn the input string into a byte array. 
			// We presume that Base64 encoding was used 
			byte[] cipherBytes = Convert.FromBase64String(cipherText);

			// Then, we need to turn the password into Key and IV 
			// We are using salt to make it harder to guess our key
			// using a dictionary attack - 
			// trying to guess a password by enumerating all possible words. 
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
				new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				0x00, 0x00, 0x00, 0x00 });

			// Now get the key/IV and do the decryption using
			// the function that accepts byte arrays. 
			// Using PasswordDeriveBytes object we are first
			// getting 32 bytes for the Key 
			// (the default Rijndael key length is 256bit = 32bytes)
			// and then 16 bytes for the IV.
			// IV should always be the block size, which is by default
			// 16 bytes (128 bit) for Rijndael. 
			byte[] decryptedData = Decrypt(cipherBytes,
				pdb.GetBytes(32), pdb.GetBytes(16));

			// Now we need to turn the resulting byte array into a string. 
			return System.Text.Encoding.Unicode.GetString(decryptedData);
		}

		// Decrypt bytes into bytes using a password 
		//    Uses Decrypt(byte[], byte[], byte[]) 

		static internal byte[] Decrypt(byte[] cipherData, string Password)
		{
			// We need to turn the password into Key and IV. 
			// We are using salt to make it harder to guess our key using
			// a dictionary attack - 
			// trying to guess a password by enumerating all possible words. 
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
				new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				0x00, 0x00, 0x00, 0x00 });

			// Now get the key/IV and do the Decryption using the
			// function that accepts byte arrays. 
			// Using PasswordDeriveBytes object we are first getting 32 bytes
			// for the Key 
			// (the default Rijndael key length is 256bit = 32bytes)
			// and then 16 bytes for the IV.
			// IV should always be the block size, which is by default
			// 16 bytes (128 bit) for Rijndael. 
			return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
		}

		
		static internal void Decrypt(string fileIn, string fileOut, string Password)
		{
			// First we are going to open the file streams 
			FileStream fsIn = new FileStream(fileIn,
				FileMode.Open, FileAccess.Read);

			// fileOut is created or truncated before anything is decrypted, so a failure at
			// cs.Close leaves it holding the blocks already written.
			FileStream fsOut = new FileStream(fileOut,
				FileMode.Create, FileAccess.Write);

			// Then we are going to derive a Key and an IV from the
			// Password and create an algorithm 
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
				new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				0x00, 0x00, 0x00, 0x00 });

			// This must match the derivation in Encrypt(string, string, string): same salt, key
			// before IV.
			Rijndael alg = Rijndael.Create();

			alg.Key = pdb.GetBytes(32);
			alg.IV = pdb.GetBytes(16);

			CryptoStream cs = new CryptoStream(fsOut,
				alg.CreateDecryptor(), CryptoStreamMode.Write);

			// Ciphertext reads need not align with 16-byte blocks, because CryptoStream buffers
			// the remainder until the next write or Close.
			int bufferLen = 4096;
			byte[] buffer = new byte[bufferLen];
			int bytesRead;

			do
			{
				// read a chunk of data from the input file
				bytesRead = fsIn.Read(buffer, 0, bufferLen);

				// Decrypt it
				cs.Write(buffer, 0, bytesRead);

			} while (bytesRead != 0);

			// close everything
			cs.Close(); // this will also close the underlying fsOut stream
			fsIn.Close();
		}
	}

}
