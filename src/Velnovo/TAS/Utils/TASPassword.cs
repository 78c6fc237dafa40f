/*
 * Builds a password hash from the salt, the user name, the salt again and the password. The UTF-8
 * bytes of that text are hashed with SHA-384, and the 48-byte result is returned as a 64-character
 * Base64 string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Velnovo.TAS.Utils
{
    public class TASPassword
    {
        public TASPassword()
        {
        }

        public string CreatePassword(string username, string password)
        {
            string sSalt = "";
            sSalt = GenerateSalt();
            return HashString(sSalt + username + sSalt + password);
        }

        private string HashString(string Value)
        {
            SHA384Managed crypt = new SHA384Managed();
            byte[] crypto = crypt.ComputeHash(Encoding.UTF8.GetBytes(Value));

            crypt.Clear();
            return Convert.ToBase64String(crypto);
        }

        private string GenerateSalt()
        {
            string sSalt;
            sSalt = "FIXED_SALT";
            return sSalt;
        }       

        /// <summary>
        /// Compares with ordinal string equality, so two nulls count as a match and casing matters.
        /// CreatePassword gives the same text for the same user name and password, so a stored hash
        /// can be checked against a freshly computed one.
        /// </summary>
        public bool PasswordsMatch(string psswd1, string psswd2)
        {
            try
            {
                if (psswd1 == psswd2)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
