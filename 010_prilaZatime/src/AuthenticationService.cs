/*
 * Signs employees in and renews their tokens. GetToken looks up the employee by name and password.
 * If found, CreateTokens builds a signed JWT with the employee's id and full name, plus a random
 * refresh token that the memory cache maps to the employee id until it expires. Refresh takes such
 * a pair back and checks that the refresh token is still cached and that the access token
 * validates and names the same employee. Failed checks come back as an AuthErrors value beside
 * null Tokens rather than as exceptions.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.IdentityModel.Tokens;
using prilaZa.Contract;

namespace prilaZa.time
{
    /// <summary>
    /// Issues signed access tokens and refresh tokens, and renews them for refresh tokens this
    /// server issued.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IUserReadModelFacade _userReadModelFacade;
        private readonly IJwtSettings _jwtSettings;
        /// <summary>
        /// Maps each issued refresh token to its employee id. Because the cache lives in process
        /// memory, a restart drops every outstanding refresh token.
        /// </summary>
        private readonly IMemoryCache _refreshTokens;

        public AuthenticationService(IUserReadModelFacade userReadModelFacade, IJwtSettings jwtSettings, IMemoryCache refreshTokens)
        {
            _userReadModelFacade = userReadModelFacade;
            _jwtSettings = jwtSettings;
            _refreshTokens = refreshTokens;
        }

        public (Tokens, AuthErrors) GetToken(Credentials credentials)
        {
            var employee = _userReadModelFacade.GetEmployee(credentials.Name, credentials.Password);
            if (employee == null)
            {
                return (null, AuthErrors.UserOrPwdNotFound);
            }

            return (CreateTokens(employee), AuthErrors.None);
        }

        /// <summary>
        /// The access token may have expired, but it must be signed by this server and belong to
        /// the employee the refresh token was issued to. A refresh token is used once.
        /// </summary>
        public (Tokens, AuthErrors) Refresh(Tokens tokens)
        {
            // This branch handles a null pair, a null refresh token, and one that has expired from
            // the cache or was already used.
            if (tokens?.Refresh_Token == null || !_refreshTokens.TryGetValue(tokens.Refresh_Token, out int employeeId))
            {
                return (null, AuthErrors.RefreshTokenInvalid);
            }

            ClaimsPrincipal principal;
            try
            {
                var parameters = new TokenValidationParameters
                {
                    ValidIssuer = _jwtSettings.Issuer,
                    ValidAudience = _jwtSettings.Audience,
                    IssuerSigningKey = _jwtSettings.SymmetricSecurityKey,
                    ValidateLifetime = false
                };
                // Throws on a bad signature, issuer or audience, or on a malformed token. The
                // catch turns each of these into TokenInvalid.
                principal = new JwtSecurityTokenHandler().ValidateToken(tokens.Token, parameters, out _);
            }
            catch (Exception)
            {
                return (null, AuthErrors.TokenInvalid);
            }

            // The comparison is between strings. CreateTokens wrote employee.Id.ToString(), so id
            // 42 must read "42". A token without the claim gives null and also fails.
            if (principal.FindFirst(ClaimTypes.PrimarySid)?.Value != employeeId.ToString())
            {
                return (null, AuthErrors.TokenInvalid);
            }

            // The token is removed only after every check passes, so a failed attempt leaves the
            // refresh token usable until it expires.
            _refreshTokens.Remove(tokens.Refresh_Token);
            return (CreateTokens(_userReadModelFacade.GetEmployee(employeeId)), AuthErrors.None);
        }

        private Tokens CreateTokens(EmployeeReadModel employee)
        {
            var claims = new[]
            {
                new Claim(ClaimTypes.PrimarySid, employee.Id.ToString()),
                new Claim(ClaimTypes.NameIdentifier, employee.Id.ToString()),
                new Claim(ClaimTypes.Name, employee.FirstName + " " + employee.LastName)
            };
            // Expires TokenExpirationMinutes after the current UTC time; a setting of 30 gives a
            // token valid for half an hour.
            var accessToken = new JwtSecurityToken(_jwtSettings.Issuer, _jwtSettings.Audience, claims,
                expires: DateTime.UtcNow.AddMinutes(_jwtSettings.TokenExpirationMinutes), signingCredentials: _jwtSettings.SigningCredentials);

            // The client reads the expiry from the part before the first ';' as UTC ticks.
            var refreshExpiry = DateTime.UtcNow.AddMinutes(_jwtSettings.RefreshTokenLifetimeMinutes);
            var refreshToken = Convert.ToBase64String(Encoding.ASCII.GetBytes(refreshExpiry.Ticks + ";" + Guid.NewGuid()));
            // The cache entry's absolute expiry equals the expiry encoded in the token, so the
            // server forgets it at the same moment the client sees it lapse.
            _refreshTokens.Set(refreshToken, employee.Id, new DateTimeOffset(refreshExpiry));

            return new Tokens
            {
                Token = new JwtSecurityTokenHandler().WriteToken(accessToken),
                Refresh_Token = refreshToken
            };
        }
    }
}
