/*
 * Round-trips data through each CCipher overload pair (key and IV, then password on text, on bytes
 * and on file paths), checking that the output differs from the input and that decryption restores
 * it exactly.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using torrelio.Tools.Cryptography;

namespace torrelio.Tools.Tests
{
    public class CCipherTests
    {
        private static readonly byte[] clearData = Encoding.ASCII.GetBytes("bytes to keep secret");

        [Fact]
        public void BytesRoundTripWithKeyAndIV()
        {
            byte[] key = new byte[32], iv = new byte[16];
            key[0] = 1; iv[0] = 2;
            byte[] cipherData = CCipher.Encrypt(clearData, key, iv);
            // 20 clear bytes must give 32 cipher bytes, the length that padding up to whole
            // 16-byte blocks yields.
            Assert.Equal(32, cipherData.Length);
            Assert.Equal(clearData, CCipher.Decrypt(cipherData, key, iv));
        }

        [Fact]
        public void TextRoundTripWithPassword()
        {
            string cipherText = CCipher.Encrypt("Hello, world", "secret");
            // Rules out a password overload that merely Base64-encodes the UTF-16 bytes of the
            // text.
            Assert.NotEqual(Convert.ToBase64String(Encoding.Unicode.GetBytes("Hello, world")), cipherText);
            Assert.Equal("Hello, world", CCipher.Decrypt(cipherText, "secret"));
            // A wrong password must raise CryptographicException, not return garbled text.
            Assert.Throws<CryptographicException>(() => CCipher.Decrypt(cipherText, "wrong"));
        }

        [Fact]
        public void BytesRoundTripWithPassword()
        {
            byte[] cipherData = CCipher.Encrypt(clearData, "secret");
            Assert.NotEqual(clearData, cipherData);
            Assert.Equal(clearData, CCipher.Decrypt(cipherData, "secret"));
        }

        [Fact]
        public void FileRoundTripWithPasswordReplacesLongerOutputFiles()
        {
            string fileIn = Path.GetTempFileName(), fileEnc = Path.GetTempFileName(), fileDec = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(fileIn, clearData);
                // Both outputs are prefilled with 5000 bytes, more than either result, so exact
                // equality later proves the files are replaced rather than overwritten in place.
                File.WriteAllBytes(fileEnc, new byte[5000]);
                File.WriteAllBytes(fileDec, new byte[5000]);
                CCipher.Encrypt(fileIn, fileEnc, "secret");
                Assert.NotEqual(clearData, File.ReadAllBytes(fileEnc));
                CCipher.Decrypt(fileEnc, fileDec, "secret");
                Assert.Equal(clearData, File.ReadAllBytes(fileDec));
            }
            finally
            {
                // Removes the three temp files even when an assertion throws.
                File.Delete(fileIn);
                File.Delete(fileEnc);
                File.Delete(fileDec);
            }
        }
    }
}
