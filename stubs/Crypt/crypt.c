/* Stand-in for Crypt.dll (native, cannot be had): DecryptLicense, which TTCrypter.decryptAesKey
 * calls; the other exports are called by nothing. It decrypts NOTHING: the text is handed on
 * unchanged, so a key file read through it must hold its key in plain hex. Built by
 * stubs/native.targets as libCrypt.so; App.config maps "Crypt.dll" to it. */
#include <string.h>

/* the caller's result buffer holds 256 characters */
void DecryptLicense(const char *encryptedtext, char *plaintext)
{
    strncpy(plaintext, encryptedtext, 255);
    plaintext[255] = 0;
}
