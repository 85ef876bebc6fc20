// Stand-in for PCLCrypto's NetFxCrypto (not served by any registry): key derivation handed on to
// .NET's PBKDF2 (Rfc2898DeriveBytes, HMAC-SHA1).
using System.Security.Cryptography;

namespace PCLCrypto
{
    public static class NetFxCrypto
    {
        public static DeriveBytesProvider DeriveBytes { get; } = new DeriveBytesProvider();
    }

    public class DeriveBytesProvider
    {
        public byte[] GetBytes(string password, byte[] salt, int iterations, int countBytes)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations))
            {
                return pbkdf2.GetBytes(countBytes);
            }
        }
    }
}
