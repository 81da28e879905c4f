namespace Valrovio.Encryption
{
	using System;
	using System.IO;
	using System.Text;
	using System.Security.Cryptography;

	/// <summary>
	/// Libreria di decodifica / codifica
	/// </summary>
	public class TripleDESEncryption
	{
		/// <summary>
		/// Codifica una stringa
		/// </summary>
		/// <param name="data">Stringa da codificare</param>
		/// <param name="desKey">Chiave della codifica</param>
		/// <param name="desIV">IV della codifica</param>
		/// <returns>Stringa codificata</returns>
		public static string EncryptData(string data, out byte[] desKey, out byte[] desIV)
		{
			MemoryStream memStream		= new MemoryStream();
			byte[] plainText			= new ASCIIEncoding().GetBytes(data);
			TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
			CryptoStream encStream		= new CryptoStream(memStream, provider.CreateEncryptor(),CryptoStreamMode.Write);

			desKey						= provider.Key;
			desIV                       = provider.IV;
			
			encStream.Write(plainText,0,plainText.Length);
			encStream.Close();
			memStream.Close();

			return Encoding.GetEncoding(28591).GetString(memStream.ToArray());
		}

		/// <summary>
		/// Codifica una stringa
		/// </summary>
		/// <param name="data">Stringa da codificare</param>
		/// <param name="desKey">Chiave della codifica</param>
		/// <param name="desIV">IV della codifica</param>
		/// <returns>Stringa codificata</returns>
		public static string EncryptData(byte[] desKey, byte[] desIV, string data)
		{
			MemoryStream memStream		= new MemoryStream();
			byte[] plainText			= new ASCIIEncoding().GetBytes(data);
			TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
			CryptoStream encStream		= new CryptoStream(memStream, provider.CreateEncryptor(desKey, desIV),CryptoStreamMode.Write);
			
			encStream.Write(plainText,0,plainText.Length);
			encStream.Close();
			memStream.Close();

			return Encoding.GetEncoding(28591).GetString(memStream.ToArray());
		}

		/// <summary>
		/// Codifica una stringa
		/// </summary>
		/// <param name="data">Stringa da codificare</param>
		/// <param name="desKey">Chiave della codifica</param>
		/// <param name="desIV">IV della codifica</param>
		/// <returns>Byte codificati</returns>
		public static byte[] EncryptDataToBytes(byte[] desKey, byte[] desIV, string data)
		{
			MemoryStream memStream		= new MemoryStream();
			byte[] plainText			= new ASCIIEncoding().GetBytes(data);
			TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
			CryptoStream encStream		= new CryptoStream(memStream, provider.CreateEncryptor(desKey, desIV),CryptoStreamMode.Write);
			
			encStream.Write(plainText,0,plainText.Length);
			encStream.Close();
			memStream.Close();

			return memStream.ToArray();
		}
			
		/// <summary>
		/// Decodifica una stringa
		/// </summary>
		/// <param name="data">Stringa da decodificare</param>
		/// <param name="desKey">Chiave della codifica</param>
		/// <param name="desIV">IV della codifica</param>
		/// <returns>Stringa decodificata</returns>
		public static string DecryptData(string data, byte[] desKey, byte[] desIV)
		{
			MemoryStream memStream		= new MemoryStream();
			byte[] plainText			= Encoding.GetEncoding(28591).GetBytes(data);
			TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
			CryptoStream encStream		= new CryptoStream(memStream, provider.CreateDecryptor(desKey, desIV),CryptoStreamMode.Write);

			encStream.Write(plainText,0,plainText.Length);
			encStream.Close();
			memStream.Close();

			return new ASCIIEncoding().GetString(memStream.ToArray());
		}

		/// <summary>
		/// Decodifica una stringa dal Byte[]
		/// </summary>
		/// <param name="byteData">Byte da decodificare</param>
		/// <param name="desKey">Chiave della codifica</param>
		/// <param name="desIV">IV della codifica</param>
		/// <returns>Stringa decodificata</returns>
		public static string DecryptDataFromByte(byte[] byteData, byte[] desKey, byte[] desIV)
		{
			MemoryStream memStream		= new MemoryStream();
			TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
			CryptoStream encStream		= new CryptoStream(memStream, provider.CreateDecryptor(desKey, desIV),CryptoStreamMode.Write);

			encStream.Write(byteData,0,byteData.Length);
			encStream.Close();
			memStream.Close();

			return new ASCIIEncoding().GetString(memStream.ToArray());
		}
	}
}
