using System;
using System.Security.Cryptography;
using System.Text;

namespace Shared
{
    /// <summary>
    /// One-way scrambling of a text with a salt: the base64 SHA-256 hash of salt and text.
    /// </summary>
    internal static class Scrambler
    {
        public static string EDisER2Scramble(string text, string salt)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + text)));
        }
    }
}
