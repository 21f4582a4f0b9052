using System;
using System.Security.Cryptography;
using System.Text;

namespace PELVETRO.Common
{
    public static class SecureUtil
    {
        /// <summary>
        /// The form in which a password is stored and compared: a one-way hash (SHA-256 of its
        /// UTF-8 bytes, as 64 upper-case hex digits). The plain password is never kept.
        /// </summary>
        public static string CreateDbPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? ""));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
