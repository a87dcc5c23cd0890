/*
 * Read-only JWT configuration: secret, issuer, audience, token and refresh lifetimes and clock
 * skew, plus the signing key and credentials as Microsoft.IdentityModel.Tokens types.
 */
using Microsoft.IdentityModel.Tokens;
using System;

namespace prilaZa.Contract
{
    public interface IJwtSettings
    {
        String SecretKey { get; }
        string Issuer { get; }
        string Audience { get; }
        int TokenExpirationMinutes { get; }
        int RefreshTokenLifetimeMinutes { get; }
        int ClockSkew { get; }
        SymmetricSecurityKey SymmetricSecurityKey { get; }
        SigningCredentials SigningCredentials { get; }
    }
}
