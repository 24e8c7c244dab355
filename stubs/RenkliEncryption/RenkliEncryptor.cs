// Stand-in for the prescription encryption library RenkliEncryption, which no package registry serves.
// It encrypts for real: the text is encrypted with a new AES key, that key is encrypted with the RSA
// public key in RenkliPublicKey.xml beside this assembly, and the output is Base64 of
// [RSA-encrypted AES key | AES IV | AES ciphertext].
namespace RenkliEncryption
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    public class RenkliEncryptor
    {
        private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

        /// <summary>
        /// Throws when the key file is missing or unreadable.
        /// </summary>
        public RenkliEncryptor()
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(RenkliEncryptor).Assembly.CodeBase).LocalPath);
            rsa.FromXmlString(File.ReadAllText(Path.Combine(folder, "RenkliPublicKey.xml")));
        }

        public string Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);

            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] key = rsa.Encrypt(aes.Key, true);
                byte[] body = encryptor.TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(key.Concat(aes.IV).Concat(body).ToArray());
            }
        }
    }
}
