/*
 * Holds the JWT options bound from configuration. From SecretKey it derives the HMAC-SHA256 key
 * and the signing credentials that token code uses.
 */
using System.Text;
using Microsoft.IdentityModel.Tokens;
using prilaZa.Contract;

namespace prilaZa.time
{
    /// <summary>
    /// The "JWTSettings" section of appsettings.json; key and credentials are made from SecretKey.
    /// </summary>
    public class JwtSettings : IJwtSettings
    {
        public string SecretKey { get; set; }
        public string Issuer { get; set; }
        public string Audience { get; set; }
        public int TokenExpirationMinutes { get; set; }
        public int RefreshTokenLifetimeMinutes { get; set; }
        public int ClockSkew { get; set; }

        /// <summary>
        /// A new key is built from the UTF-8 bytes of SecretKey on each read; a null SecretKey
        /// makes GetBytes throw, so configuration must set it.
        /// </summary>
        public SymmetricSecurityKey SymmetricSecurityKey => new SymmetricSecurityKey(Encoding.UTF8.GetBytes(SecretKey));

        /// <summary>
        /// Tokens are signed with HMAC-SHA256 over that key, so issuing and validation only agree
        /// when both read the same SecretKey.
        /// </summary>
        public SigningCredentials SigningCredentials => new SigningCredentials(SymmetricSecurityKey, SecurityAlgorithms.HmacSha256);
    }
}
