/*
 * Handles login and token refresh over HTTP. Each action passes its JSON body to the
 * authentication service and hands the resulting (tokens, error) pair to Reply, which answers 401
 * for any error other than None and otherwise returns the tokens as JSON.
 */
using Microsoft.AspNetCore.Mvc;
using prilaZa.Contract;

namespace prilaZa.time.Controllers
{
    [Route("api/account")]
    public class AccountController : Controller
    {
        private readonly IAuthenticationService _authenticationService;

        public AccountController(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService;
        }

        [HttpPost("login")]
        public IActionResult LogIn([FromBody] Credentials credentials)
        {
            return Reply(_authenticationService.GetToken(credentials));
        }

        [HttpPost("refresh")]
        public IActionResult Refresh([FromBody] Tokens tokens)
        {
            return Reply(_authenticationService.Refresh(tokens));
        }

        /// <summary>
        /// Every AuthErrors value other than None gives the same bare 401, so a client cannot tell
        /// one failure from another by the response.
        /// </summary>
        private IActionResult Reply((Tokens tokens, AuthErrors error) result)
        {
            if (result.error != AuthErrors.None)
            {
                return Unauthorized();
            }

            return Json(result.tokens);
        }
    }
}
