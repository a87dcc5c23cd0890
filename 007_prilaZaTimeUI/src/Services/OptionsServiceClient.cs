/*
 * Fetches named options from the server and caches each converted value in a static dictionary
 * shared by every instance. Once a name is stored, later calls for it return the cached value
 * without a request.
 */
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace prilaZa.Time.UI.Services
{
    public class OptionsServiceClient : RestProxyServiceBase, IOptionsService
    {
        private readonly IRouting _routing;
        private static Dictionary<string, object> _options = new Dictionary<string, object>();

        public OptionsServiceClient(IRouting routing, Action logInHandler, Func<Task> refreshLogInHandler, Func<string> getAccessTokenHandler, ILogger logger) : base(logInHandler, refreshLogInHandler, getAccessTokenHandler, logger)
        {
            _routing = routing;
        }

        #region Implementation of IOptionsService

        public async Task<T> GetOption<T>(string optionName, T defaultValue, CancellationToken cancellationToken = default(CancellationToken)) {
            if (!_options.TryGetValue(optionName, out var result)) {
                // The server's text is converted to T with Convert.ChangeType; for example, "42"
                // with T = int gives 42. Format fills {optionname} and {defaultvalue} in the
                // route.
                result = Convert.ChangeType(await GetObject<string>(Format(_routing.GetOption, new { optionName, defaultValue }), cancellationToken), typeof(T));
                _options[optionName] = result;
            }
            // The cache key is the name alone, so the stored value is cast to whatever T the
            // caller asks for.
            return (T)result;
        }

        #endregion
    }
}
