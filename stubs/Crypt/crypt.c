/* Stand-in for Crypt.dll (native, cannot be had), called by 016 CryptWrapper and 027 TTCrypter.
 * It encrypts and decrypts NOTHING: every call hands the text on unchanged, so a key file read
 * through it must hold its key in plain hex. Built by stubs/native.targets as libCrypt.so;
 * App.config maps "Crypt.dll" to it. */
#include <string.h>

/* the callers' result buffers hold 256 characters */
static void hand_on(const char *in, char *out)
{
    strncpy(out, in, 255);
    out[255] = 0;
}

void CryptText(const char *plaintext, char *encryptedtext) { hand_on(plaintext, encryptedtext); }
void DecryptText(const char *encryptedtext, char *plaintext) { hand_on(encryptedtext, plaintext); }
void CryptLicense(const char *plaintext, char *encryptedtext) { hand_on(plaintext, encryptedtext); }
void DecryptLicense(const char *encryptedtext, char *plaintext) { hand_on(encryptedtext, plaintext); }
