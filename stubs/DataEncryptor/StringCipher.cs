// Stand-in for DataEncryptor's StringCipher: AES over a key derived from the pass phrase; the cipher text is Base64 of salt, IV and data.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DataEncryptor
{
    public static class StringCipher
    {
        private const int SaltSize = 16;
        private const int Iterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = new RNGCryptoServiceProvider())
                rng.GetBytes(salt);
            using (var aes = CreateAes(passPhrase, salt))
            {
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            if (cipherText.Length == 0)
                return string.Empty;
            byte[] all = Convert.FromBase64String(cipherText);
            byte[] salt = new byte[SaltSize];
            Buffer.BlockCopy(all, 0, salt, 0, SaltSize);
            using (var aes = CreateAes(passPhrase, salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Buffer.BlockCopy(all, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                int offset = SaltSize + iv.Length;
                using (var ms = new MemoryStream(all, offset, all.Length - offset))
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs, Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes(string passPhrase, byte[] salt)
        {
            var aes = Aes.Create();
            using (var kdf = new Rfc2898DeriveBytes(passPhrase, salt, Iterations))
                aes.Key = kdf.GetBytes(32);
            return aes;
        }
    }
}
