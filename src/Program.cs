/*
 * Starts the main viewer window, passing it the first command-line argument when there is one, and
 * holds two helpers for encrypted data. GenerateAPassKey derives 48 bytes from a password and
 * salt. Decrypt expects exactly that layout: it reads the first 32 bytes as the AES key and the
 * next 16 as the IV.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace policyViewer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Any arguments after the first are ignored.
            if (args.Length > 0)
            {
                Application.Run(new policyViewerForm(args[0]));
            }
            else
            {
                Application.Run(new policyViewerForm());
            }
        }

        /// <summary>
        /// PBKDF2 (HMAC-SHA1, 1000 rounds) of the password and salt: 32 bytes of AES-256 key, then 16 bytes of CBC IV
        /// </summary>
        public static byte[] GenerateAPassKey(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 1000))
            {
                return pbkdf2.GetBytes(48);
            }
        }

        /// <summary>
        /// Undoes AES-256-CBC with PKCS7 padding; passKey is the key followed by the IV
        /// </summary>
        public static byte[] Decrypt(byte[] data, byte[] passKey)
        {
            using (Aes aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = passKey.Take(32).ToArray();
                // A passKey shorter than 48 bytes gives a short IV, and the Aes IV setter rejects
                // it with an exception.
                aes.IV = passKey.Skip(32).Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
