/*
 * Resolves a named option for the calling employee. It takes the employee id from the current
 * request's PrimarySid claim, looks up that employee's company, and reads the option stored under
 * the company id and name in the "time" section. A missing option, or text that fails to parse as
 * T, falls back to the caller's default.
 */
using System;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using prilaZa.Contract;

namespace prilaZa.time
{
    /// <summary>
    /// Reads the options of the signed-in employee's company.
    /// </summary>
    public class OptionsReader : IOptionsReader
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IOptionReadModelFacade _optionReadModelFacade;
        private readonly IUserReadModelFacade _userReadModelFacade;

        public OptionsReader(IHttpContextAccessor httpContextAccessor, IOptionReadModelFacade optionReadModelFacade,
            IUserReadModelFacade userReadModelFacade)
        {
            _httpContextAccessor = httpContextAccessor;
            _optionReadModelFacade = optionReadModelFacade;
            _userReadModelFacade = userReadModelFacade;
        }

        /// <summary>
        /// Gives the default when the company has no such option or its text does not convert to T.
        /// </summary>
        public T GetOption<T>(string optionName, T defaultValue)
        {
            // Needs a request in progress whose user carries a numeric PrimarySid claim; int.Parse
            // throws otherwise.
            var employeeId = int.Parse(_httpContextAccessor.HttpContext.User.FindFirstValue(ClaimTypes.PrimarySid));
            var companyId = _userReadModelFacade.GetEmployee(employeeId).CompanyId;
            // Options are kept per company by prefixing the key: company 3 with option "Rounding"
            // reads the key "3;Rounding".
            var value = _optionReadModelFacade.GetOption("time", companyId + ";" + optionName, null);
            if (value == null)
            {
                return defaultValue;
            }

            try
            {
                // For T int, "15" gives 15, while "abc" throws FormatException and yields the
                // default. Only FormatException is caught. "99999999999" as int throws
                // OverflowException, and a T the text cannot be converted to throws
                // InvalidCastException; both reach the caller.
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }
    }
}
