/*
 * Wraps native text and license routines from Crypt.dll behind string methods. Each method copies
 * its input into a StringBuilder and allocates a 256-character output buffer. It then lets the
 * native routine write into that buffer and returns the buffer's contents as a string.
 */
using System.Runtime.InteropServices;
using System.Text;
using Velnovo.TAS.Crypting.Contracts.Interfaces;

namespace Velnovo.TAS.Crypting
{
    public class TTCrypter : ITTCrypter
    {
        public TTCrypter()
        {
        }

        // --- DLL imports ---
        [DllImport("Crypt.dll", EntryPoint = "CryptText", CharSet = CharSet.Ansi)]
        public static extern void CryptText(StringBuilder plaintext, StringBuilder encryptedtext);

        [DllImport("Crypt.dll", EntryPoint = "DecryptText", CharSet = CharSet.Ansi)]
        public static extern void DecryptText(StringBuilder encryptedtext, StringBuilder plaintext);

        [DllImport("Crypt.dll", EntryPoint = "CryptLicense", CharSet = CharSet.Ansi)]
        public static extern void CryptLicense(StringBuilder plaintext, StringBuilder encryptedtext);

        [DllImport("Crypt.dll", EntryPoint = "DecryptLicense", CharSet = CharSet.Ansi)]
        public static extern void DecryptLicense(StringBuilder encryptedtext, StringBuilder plaintext);

        // --- Interface ---
        public string decryptString(string encryptedText)
        {
            // Null or empty input reaches the native routine as an empty string.
            var encrypted = new StringBuilder(string.IsNullOrEmpty(encryptedText) ? "" : encryptedText);
            // The native routine writes into this buffer, so its 256-character capacity is the
            // room it is given for the result.
            var decrypted = new StringBuilder(256);
            DecryptText(encrypted, decrypted);
            return decrypted.ToString();
        }

        public string encryptString(string plainText)
        {
            var plain = new StringBuilder(string.IsNullOrEmpty(plainText) ? "" : plainText);
            var encrypted = new StringBuilder(256);
            CryptText(plain, encrypted);
            return encrypted.ToString();
        }

        public string decryptAesKey(string encryptedKey)
        {
            // Unlike the other methods, this input is not checked for null or empty. The key text
            // is decrypted with the license routine rather than the text routine.
            var encrypted = new StringBuilder(encryptedKey);
            var decrypted = new StringBuilder(256);
            DecryptLicense(encrypted, decrypted);
            return decrypted.ToString();
        }
    }
}
