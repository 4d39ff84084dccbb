/*
 * Encrypts and decrypts strings with Triple DES and carries the ciphertext as Base64 text. The key
 * and IV are derived with PBKDF2 from a passphrase file and a fixed salt. Encode and Decode each
 * read the passphrase again through GetPrivKey, so a value decodes only while that file holds the
 * same text.
 */
namespace Ubytki
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal static class SzyfrowaniePliku
    {
        internal const string FPlikKlucz = ".ubytki.parametry";
        private static byte[] PRIVTAB = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11 };

        public static string Encode(string value)
        {
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            MemoryStream stream = new MemoryStream();
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(GetPrivKey(), PRIVTAB);
            // The 24-byte key and 8-byte IV come from one derived byte stream, in this order.
            // Decode takes them in the same order, so both sides get matching values.
            provider.Key = deriveBytes.GetBytes(0x18);
            provider.IV = deriveBytes.GetBytes(8);
            CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(bytes, 0, bytes.Length);
            // Writes the last padded block. Without this, the final partial block would be missing
            // from the output.
            cryptoStream.FlushFinalBlock();
            return Convert.ToBase64String(stream.ToArray());
        }
        private static string GetPrivKey()
        {
            try
            {
                // The path is built from the process working directory, not from the executable's
                // folder.
                return File.ReadAllText(Directory.GetCurrentDirectory() + @"\param\ubytki.key");
            }
            catch
            {
                // Any read failure gives an empty passphrase instead of throwing.
                return "";
            }
        }

        public static string Decode(string value)
        {
            try
            {
                // Turns spaces back into '+', as Base64 text can lose '+' to spaces when it passes
                // through URL form decoding.
                value = value.Replace(' ', '+');
                TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
                byte[] buffer = Convert.FromBase64String(value);
                MemoryStream stream = new MemoryStream();
                MemoryStream input = new MemoryStream(buffer);
                Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(GetPrivKey(), PRIVTAB);
                provider.Key = deriveBytes.GetBytes(0x18);
                provider.IV = deriveBytes.GetBytes(8);
                CryptoStream cryptoStream = new CryptoStream(input, provider.CreateDecryptor(), CryptoStreamMode.Read);
                StreamWriter writer = new StreamWriter(stream);
                StreamReader reader = new StreamReader(cryptoStream);
                writer.Write(reader.ReadToEnd());
                writer.Flush();
                cryptoStream.Clear();
                provider.Clear();
                return Encoding.UTF8.GetString(stream.ToArray());
            }
            catch
            {
                // Invalid Base64, a mismatched key or bad padding all end here, so callers get an
                // empty string rather than an exception.
                return "";
            }
        }
    }
}
