/*
 * Tests the ColorEncrypt Enc class. Encryption turns Json into EncJson and reports the outcome in
 * ErrorCode and ErrorMessage. The Decrypt helper reverses the Base64 layout of RSA-encrypted AES
 * key, then IV, then ciphertext, using RenkliPrivateKey.xml from the test output folder. It checks
 * the round trip, and checks that a null Json sets ErrorCode 1 and leaves the earlier EncJson in
 * place. These tests do not join the KPS collection, so they need no server.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ColorEncrypt;
using Xunit;

namespace BackEnd.Tests
{
    public class EncTests
    {
        [Fact]
        public void Encryption_EncJsonDecryptsBackToJson()
        {
            // The Json holds non-ASCII letters, so the comparison also checks that UTF-8 survives
            // the round trip.
            Enc enc = new Enc { Json = "{\"recete\":\"İlaç 1\"}" };

            enc.Encryption();

            Assert.Equal(0, enc.ErrorCode);
            Assert.Equal(enc.Json, Decrypt(enc.EncJson));
        }

        [Fact]
        public void Encryption_NullJson_GivesErrorCode1AndKeepsEncJson()
        {
            Enc enc = new Enc { Json = "{}" };
            enc.Encryption();
            // The EncJson from a successful run is kept, so the failed run can be checked for not
            // overwriting it.
            string previous = enc.EncJson;

            enc.Json = null;
            enc.Encryption();

            Assert.Equal(1, enc.ErrorCode);
            Assert.False(string.IsNullOrEmpty(enc.ErrorMessage));
            Assert.Equal(previous, enc.EncJson);
        }

        private static string Decrypt(string encJson)
        {
            byte[] all = Convert.FromBase64String(encJson);
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            using (Aes aes = Aes.Create())
            {
                rsa.FromXmlString(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenkliPrivateKey.xml")));
                // An RSA ciphertext is as long as the key modulus, so a 2048-bit key puts 2048 / 8
                // = 256 bytes of encrypted AES key first.
                int keyLength = rsa.KeySize / 8;
                // Passing true selects OAEP padding, so decryption succeeds only if the key was
                // encrypted with OAEP as well.
                aes.Key = rsa.Decrypt(all.Take(keyLength).ToArray(), true);
                // The IV is one AES block, 16 bytes, right after the encrypted key, and the rest
                // is ciphertext.
                aes.IV = all.Skip(keyLength).Take(16).ToArray();
                byte[] body = all.Skip(keyLength + 16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(body, 0, body.Length));
            }
        }
    }
}
