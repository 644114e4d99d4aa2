using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;

namespace EnterpriseBiometricApp
{
    /// <summary>
    /// Every call decrypts the configured connection string again. Nothing is cached, so a change
    /// to the config value takes effect at the next call.
    /// </summary>
    public static class DB
    {
        //  Fixed Key & IV (must match the one used in encryptor)
        static string key = "4VYYnp5PWRz4VD7TWQoWaz9MXaACudoKkS6Kdb4s8Ho=";
        static string iv = "ETNBkX41MRkuPpLjQmJoDA==";

        //  Read encrypted string from the application config
        static string _Conn = ConfigurationManager.ConnectionStrings["BiometricDB"].ConnectionString;

        //  Property to get the decrypted connection string
        public static string Conn => Decrypt(_Conn, key, iv);

        //  Function to return SqlConnection
        public static SqlConnection Get()
        {
            // Each call returns a new, unopened connection. The caller must open and dispose it.
            return new SqlConnection(Decrypt(_Conn, key, iv));
        }

        //  AES Decryption Function
        public static string Decrypt(string cipherText, string key, string iv)
        {
            using (Aes aes = Aes.Create())
            {
                // Key and IV are Base64. AES accepts only 16-, 24- or 32-byte keys and a 16-byte
                // IV, and throws on any other length.
                aes.Key = Convert.FromBase64String(key);
                aes.IV = Convert.FromBase64String(iv);

                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                {
                    var cipherBytes = Convert.FromBase64String(cipherText);
                    using (var ms = new MemoryStream(cipherBytes))
                    using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    using (var sr = new StreamReader(cs))
                    {
                        // The default CBC mode with PKCS7 padding must match the encryptor. A
                        // wrong key or damaged ciphertext throws here when the padding is checked.
                        return sr.ReadToEnd();
                    }
                }
            }
        }
    }

}
