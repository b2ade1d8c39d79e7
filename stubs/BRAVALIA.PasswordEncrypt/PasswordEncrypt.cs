// Stand-in for the printer maker's BRAVALIA.PasswordEncrypt library, which is not available:
// the same call, a one-way transform of the user id and password together. The printer
// stand-in checks passwords through this same call.
using System;
using System.Security.Cryptography;
using System.Text;

namespace BRAVALIA.PasswordEncrypt
{
    public class PasswordEncrypt
    {
        /// <summary>
        /// The text sent to the device in place of the password: SHA-256 of the user id and the
        /// password, Base64-encoded.
        /// </summary>
        public string getPasswordString(string userid, string password)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(userid + "\n" + password)));
            }
        }
    }
}
