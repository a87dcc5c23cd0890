/*
 * Logs in against the account routes and keeps the returned token pair. Assigning the Tokens
 * property decodes the access token's claims into UserId, UserName and AuthTokenExpiration, and
 * reads RefreshTokenExpiration from the refresh token, so LogIn and RefreshLogIn both pass through
 * it. Reset returns everything to a logged-out state. Other services read the access token through
 * GetAccessToken.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.Logging;

using JWT.Builder;


namespace prilaZa.Time.UI.Services.REST
{
    public class RestAccountService : RestProxyServiceBase, IAccountService
    {
        private readonly IRouting _routing;

        private Token _token = new Token();

        public RestAccountService(IRouting routing, ILogger logger) : base(logger)
        {
            _routing = routing;
            Reset();
        }

        private Token Tokens
        {
            get { return _token; }
            set
            {
                _token = value;

                // Decodes the JWT payload into a claim dictionary; the primary SID, name and exp
                // claims must all be present, or the indexer throws.
                var payload = new JwtBuilder().Decode<IDictionary<string, object>>(_token.token);

                UserId = Convert.ToInt32(payload[ClaimTypes.PrimarySid]);
                UserName = (string)payload[ClaimTypes.Name];

                // Calculate token expiration
                // exp counts seconds since the Unix epoch in UTC; for example, 3600 is 01:00 UTC
                // on the epoch day.
                AuthTokenExpiration = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((long)payload["exp"]);

                // Refresh Token Expiration
                var refreshTokenText = Encoding.ASCII.GetString(Convert.FromBase64String(_token.refresh_token));
                
                // The refresh token is Base64 of ASCII text whose part before the first ';' is a
                // tick count, so "5000;…" gives 5000 ticks in UTC. Without a ';', IndexOf returns
                // -1 and Substring throws.
                var expiryTicks = refreshTokenText.Substring(0, refreshTokenText.IndexOf(';'));
                RefreshTokenExpiration = new DateTime(long.Parse(expiryTicks), DateTimeKind.Utc);
            }
        }

        public object UserId { get; private set; }
        public string UserName { get; private set; }
        public DateTime AuthTokenExpiration { get; private set; }
        public DateTime RefreshTokenExpiration { get; private set; }

        public async Task<Token> LogIn(string name, string password) {
            var credentials = new Credentials { Name = name, Password = password };
            var token = await PostObject<Token>(_routing.LogIn, credentials);
            Tokens = token;
            return Tokens;
        }

        public async Task<Token> RefreshLogIn() {
            // Posts the current token pair, access and refresh token together, to the refresh
            // route and replaces it with the answer.
            var token = await PostObject<Token>(_routing.RefreshLogIn, Tokens);
            Tokens = token;
            return Tokens;
        }

        public async Task LogOut() {
            await Task.Run(() => {
                Reset();
            });
        }

        private void Reset() {
            UserId = 0;
            UserName = string.Empty;
            AuthTokenExpiration = DateTime.UtcNow;
            RefreshTokenExpiration = DateTime.UtcNow;
            // Assigns the field directly because the Tokens setter would try to decode the empty
            // token.
            _token = new Token();
        }


        public string GetAccessToken()
        {
            return Tokens.token;
        }

        public bool HasRefreshToken
        {
            get { return !string.IsNullOrEmpty(Tokens.refresh_token); }
        }
    }

    public class Credentials
    {
        public string Name { get; set; }
        public string Password { get; set; }
    }
}
