/*
 * Carriers for a login's name and password and for the issued access and refresh token strings.
 */
namespace prilaZa.Contract
{
    public class Tokens
    {
        public string Token { get; set; }
        public string Refresh_Token { get; set; }
    }

    public class Credentials
    {
        public string Name { get; set; }
        public string Password { get; set; }
    }
}
