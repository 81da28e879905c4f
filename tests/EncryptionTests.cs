/*
 * Round-trip tests for the DES and TripleDES helpers: each encrypts a string and checks that
 * decrypting it with the same key and IV gives the text back. Both the byte-array pair and the
 * EncryptData/DecryptData pair are tested.
 */
using System.Security.Cryptography;
using Valrovio.Encryption;
using Xunit;

namespace PunchIn.Tests
{
    public class EncryptionTests
    {
        [Theory]
        [InlineData("punch in 08:00")]
        [InlineData("Zoë Müller, café")]
        public void DesRoundTrip(string text)
        {
            // A new provider makes a random key and IV on each run, so the test rests on no fixed
            // key. The second data row checks that accented letters survive the text encoding both
            // ways.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] data = DESEncryption.EncryptDataToBytes(des.Key, des.IV, text);
            Assert.Equal(text, DESEncryption.DecryptDataFromByte(data, des.Key, des.IV));
            // The output of EncryptData goes straight into DecryptData, so whatever text form it
            // returns must decrypt unchanged.
            Assert.Equal(text, DESEncryption.DecryptData(DESEncryption.EncryptData(des.Key, des.IV, text), des.Key, des.IV));
        }

        [Fact]
        public void TripleDesRoundTripWithTheProgramsKey()
        {
            // frmMain keeps the account name and password with one 24-byte key as key and IV.
            byte[] key = { 58, 55, 32, 25, 22, 50, 14, 121, 76, 6, 97, 125, 102, 49, 1, 47, 33, 16, 79, 8, 77, 17, 61, 85 };
            // Each call gets the same array twice, so decrypting needs that same array as both key
            // and IV.
            byte[] data = TripleDESEncryption.EncryptDataToBytes(key, key, "demo-account");
            Assert.Equal("demo-account", TripleDESEncryption.DecryptDataFromByte(data, key, key));
            Assert.Equal("demo-account", TripleDESEncryption.DecryptData(TripleDESEncryption.EncryptData(key, key, "demo-account"), key, key));
        }
    }
}
