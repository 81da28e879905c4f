/*
 * Static DES helpers that encrypt UTF-8 text and decrypt it again. Each helper creates a new
 * provider and writes through a CryptoStream into a MemoryStream. Ciphertext comes back either as
 * bytes or as a string built with code page 28591, and it must be decrypted in the same form:
 * DecryptData for strings from EncryptData, and DecryptDataFromByte for bytes from
 * EncryptDataToBytes. Only the first overload creates its own key and IV, which it returns through
 * out parameters so the caller can decrypt later.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Valrovio.Encryption
{
	/// <summary>
	/// Encrypts and decrypts a string of data with DES.
	/// </summary>
	public class DESEncryption
    {
        // Encrypt
        // Encrypt string data with a generated des key.  Outputs desKey and desIV for decrypting later
        public static string EncryptData(string data, out byte[] desKey, out byte[] desIV)
        {
            MemoryStream mem = new MemoryStream();

            UTF8Encoding enc = new UTF8Encoding();
            byte[] bitData = enc.GetBytes(data);

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            CryptoStream decStream = new CryptoStream(mem, cryptProvider.CreateEncryptor(), CryptoStreamMode.Write);

            // These are the key and IV the provider generated, so the caller must keep both to
            // decrypt the result.
            desKey = cryptProvider.Key;
            desIV = cryptProvider.IV;

            decStream.Write(bitData, 0, bitData.Length);
            // Closing the CryptoStream flushes the final padded block into mem. With the default
            // padding, 5 input bytes give 8 output bytes, and 8 input bytes give 16.
            decStream.Close();
            mem.Close();

            // MemoryStream.ToArray still returns the contents after Close, so reading here is
            // valid.
            return Encoding.GetEncoding(28591).GetString(mem.ToArray());
        }
        
        
        // Encrypt
        // Encrypt string data with desKey and desIV
        public static string EncryptData(byte[] desKey, byte[] desIV, string data)
        {
            MemoryStream mem = new MemoryStream();

            UTF8Encoding enc = new UTF8Encoding();
            byte[] bitData = enc.GetBytes(data);

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            // DES needs an 8-byte key and an 8-byte IV. Other sizes make CreateEncryptor throw.
            CryptoStream decStream = new CryptoStream(mem, cryptProvider.CreateEncryptor(desKey, desIV), CryptoStreamMode.Write);

            decStream.Write(bitData, 0, bitData.Length);
            decStream.Close();
            mem.Close();

            return Encoding.GetEncoding(28591).GetString(mem.ToArray());
        }

        // Encrypt
        // Encrypt string data with desKey and desIV
        public static byte[] EncryptDataToBytes(byte[] desKey, byte[] desIV, string data)
        {
            MemoryStream mem = new MemoryStream();

            UTF8Encoding enc = new UTF8Encoding();
            byte[] bitData = enc.GetBytes(data);

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            CryptoStream decStream = new CryptoStream(mem, cryptProvider.CreateEncryptor(desKey, desIV), CryptoStreamMode.Write);

            decStream.Write(bitData, 0, bitData.Length);
            decStream.Close();
            mem.Close();

            return mem.ToArray();
        }
        
        // Decrypt
        // Decrypt string data with desKey and desIV
        public static string DecryptData(string data, byte[] desKey, byte[] desIV)
        {
            MemoryStream mem = new MemoryStream();

            UTF8Encoding enc = new UTF8Encoding();
            // Turns the string back into bytes with the same code page 28591 that EncryptData
            // used, so the ciphertext bytes are recovered unchanged.
            byte[] bitData = Encoding.GetEncoding(28591).GetBytes(data);

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            CryptoStream decStream = new CryptoStream(mem, cryptProvider.CreateDecryptor(desKey, desIV), CryptoStreamMode.Write);

            decStream.Write(bitData, 0, bitData.Length);
            // With a wrong key or IV, or altered data, this Close usually throws when the padding
            // check on the final block fails.
            decStream.Close();
            mem.Close();

            return enc.GetString(mem.ToArray());
        }
        
        // Decrypt
        // Decrypt array of data with desKey and desIV
        public static string DecryptDataFromByte(byte[] byteData, byte[] desKey, byte[] desIV)
        {
            MemoryStream mem = new MemoryStream();            

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            CryptoStream decStream = new CryptoStream(mem, cryptProvider.CreateDecryptor(desKey, desIV), CryptoStreamMode.Write);

            decStream.Write(byteData, 0, byteData.Length);
            decStream.Close();
            mem.Close();

            // Decodes as UTF-8, which matches the encoding applied before encryption.
            return new UTF8Encoding().GetString(mem.ToArray());
        }
	}
}
