/*
 * Login and refresh both return a token pair together with an AuthErrors code, whose None member
 * is zero.
 */
namespace prilaZa.Contract
{
    public enum AuthErrors
    {
        None = 0,
        UserOrPwdNotFound,
        TokenInvalid,
        RefreshTokenInvalid,
    }

    public interface IAuthenticationService
    {
        ( Tokens, AuthErrors ) GetToken( Credentials credentials );
        ( Tokens, AuthErrors ) Refresh( Tokens tokens );
    }
}
