/*
 * Exposes two native Crypt.dll functions to managed code through P/Invoke, each passing two
 * StringBuilder buffers marshaled as ANSI strings.
 */
using System.Runtime.InteropServices;

namespace CryptInterface
{
    public class CryptWrapper
    {
        /// <summary>
        /// A StringBuilder is marshaled as a writable native buffer, so its capacity must be set
        /// before the call.
        /// </summary>
        [DllImport("Crypt.dll", CharSet = CharSet.Ansi)]
        public static extern void CryptText(System.Text.StringBuilder plaintext, System.Text.StringBuilder encryptedtext);
        [DllImport("Crypt.dll", CharSet = CharSet.Ansi)]
        public static extern void DecryptText(System.Text.StringBuilder encryptedtext, System.Text.StringBuilder plaintext);
    }
}
