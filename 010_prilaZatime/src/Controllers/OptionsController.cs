/*
 * Lets a signed-in client read one option of its company by name, with an optional default taken
 * from the query string. Because the default is a string, the option comes back as its stored
 * text.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using prilaZa.Contract;

namespace prilaZa.time.Controllers
{
    [Authorize]
    [Route("api/options")]
    public class OptionsController : Controller
    {
        private readonly IOptionsReader _optionsReader;

        public OptionsController(IOptionsReader optionsReader)
        {
            _optionsReader = optionsReader;
        }

        [HttpGet("{optionName}")]
        public IActionResult GetOption(string optionName, string defaultValue)
        {
            return Json(_optionsReader.GetOption(optionName, defaultValue));
        }
    }
}
