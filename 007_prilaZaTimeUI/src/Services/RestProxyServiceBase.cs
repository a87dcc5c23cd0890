/*
 * Base for the REST clients. It turns a route URL, an optional body and an HTTP verb into a
 * RestSharp request, attaches a bearer token from the token handler, and JSON-deserializes the
 * reply into the caller's type. A 401 triggers a token refresh when the server sends a
 * Token-Expired header and a login otherwise, after which the request is built and sent again. The
 * loop therefore ends only on 200, a cancelled token or a thrown error. Format fills the
 * placeholders in route templates before the routes are passed in.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using prilaZa.Time.Common.Logging;
using Newtonsoft.Json;
using RestSharp;

namespace prilaZa.Time.UI.Services
{
    public abstract class RestProxyServiceBase
    {
        /// <summary>
        /// The handlers stay null with the logger-only constructor, and then any 401 throws.
        /// </summary>
        private readonly Func<string> _getAccessTokenHandler;
        private readonly Action _logInHandler;
        private readonly Func<Task> _refreshLogInHandler;
        private readonly ILogger _logger;

        private HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// Leaves all three handlers null, so requests go out without an Authorization header.
        /// </summary>
        protected RestProxyServiceBase(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Any of the handlers may still be null; each is checked before use.
        /// </summary>
        protected RestProxyServiceBase(Action logInHandler, Func<Task> refreshLogInHandler, Func<string> getAccessTokenHandler, ILogger logger)
        {
            _logInHandler = logInHandler;
            _refreshLogInHandler = refreshLogInHandler;
            _getAccessTokenHandler = getAccessTokenHandler;
            _logger = logger;
        }

        protected async Task<T> GetObject<T>(string route, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetResponseRestSharp<T>(route, null, "GET", cancellationToken);
        }

        protected async Task<string> PostObject(string route, object value, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetResponseRestSharp<string>(route, value, "POST", cancellationToken);
        }

        protected async Task<T> PostObject<T>(string route, object value, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetResponseRestSharp<T>(route, value, "POST", cancellationToken);
        }

        protected async Task<string> PutObject(string route, object value, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetResponseRestSharp<string>(route, value, "PUT", cancellationToken);
        }

        protected async Task<string> DeleteObject(string route, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetResponseRestSharp<string>(route, null, "DELETE", cancellationToken);
        }

        private async Task<T> GetResponseHttpClient<T>(string url, object value, string method, CancellationToken cancellationToken) {
            HttpResponseMessage response = null;

            var responseOk = false;
            do {
                _logger.Debug(method + ": " + url);
                AddAuthorizationHeader(HttpClient);
                var requestContent = GetRequestContent(value);  

                switch(method) {
                    case "GET":
                        response = await HttpClient.GetAsync(url, cancellationToken);
                        break;
                    case "POST":
                        response = await HttpClient.PostAsync(url, requestContent, cancellationToken);
                        break;
                    case "PUT":
                        response = await HttpClient.PutAsync(url, requestContent, cancellationToken);
                        break;
                    case "DELETE":
                        response = await HttpClient.DeleteAsync(url, cancellationToken);
                        break;
                }

                if (response.StatusCode == HttpStatusCode.Unauthorized) {
                    _httpClient = null; // close current connection

                    if (response.Headers.Contains("Token-Expired") && _refreshLogInHandler != null) {
                        await _refreshLogInHandler(); // try to refresh login
                    }
                    else if (_logInHandler != null) { 
                        _logInHandler(); // login needed
                    }
                    else {
                        throw new Exception("Login needed!");
                    }
                }
                else if (response.StatusCode == HttpStatusCode.OK || cancellationToken.IsCancellationRequested) {
                    responseOk = true;
                }
                else {
                    throw new Exception(response.StatusCode.ToString());
                }
            } while (!responseOk);
            return await GetHttpResponseMessageContent<T>(response);
        }

        /// <summary>
        /// Builds a new RestClient and request on every pass, so the retry picks up a token renewed
        /// by the refresh or login handler.
        /// </summary>
        private async Task<T> GetResponseRestSharp<T>(string url, object value, string method, CancellationToken cancellationToken) {
            RestRequest request = null;

            var responseOk = false;
            IRestResponse response;
            do {
                _logger.Debug(method + ": " + url);
                var uri = new Uri(url);
                // Splits the URL where its path begins: for a URL whose path is /api/workday/7,
                // everything before that path becomes the client's base and the rest becomes the
                // request resource. Any query text stays in the resource, because the resource is
                // cut from the original string.
                var baseUrl = uri.AbsoluteUri.Substring(0, uri.AbsoluteUri.IndexOf(uri.AbsolutePath));
                var route = url.Substring(baseUrl.Length);
                var client = new RestClient(baseUrl);

                // Only these four verb strings are handled.
                switch (method) {
                    case "GET":
                        request = new RestRequest(route, Method.GET, DataFormat.Xml);
                        break;
                    case "POST":
                        request = new RestRequest(route, Method.POST, DataFormat.Xml);
                        break;
                    case "PUT":
                        request = new RestRequest(route, Method.PUT, DataFormat.Xml);
                        break;
                    case "DELETE":
                        request = new RestRequest(route, Method.DELETE, DataFormat.Xml);
                        break;
                }

                AddAuthorizationHeader(request);
                if (value != null) {
                    // The body is serialized with Newtonsoft and sent as a raw application/json
                    // request body. A null value sends no body, as for GET, DELETE and
                    // CreateWorkDay.
                    request.AddParameter("application/json", JsonConvert.SerializeObject(value), ParameterType.RequestBody);
                }

                response = await client.ExecuteTaskAsync(request, cancellationToken);

                // A 401 does not end the loop: after a refresh or login call, the request is
                // rebuilt and sent again. It throws only when neither a refresh (with
                // Token-Expired present) nor a login handler applies.
                if (response.StatusCode == HttpStatusCode.Unauthorized) {
                    if (response.Headers.FirstOrDefault(p => p.Name == "Token-Expired") != null && _refreshLogInHandler != null) {
                        await _refreshLogInHandler(); // try to refresh login
                    }
                    else if (_logInHandler != null) { 
                        _logInHandler(); // login needed
                    }
                    else {
                        throw new Exception("Login needed!");
                    }
                }
                else if (response.StatusCode == HttpStatusCode.OK || cancellationToken.IsCancellationRequested) {
                    responseOk = true;
                }
                else {
                    // A transport failure, such as an unreachable host, is reported through
                    // ErrorException and surfaces as its message rather than as a status.
                    if (response.ErrorException != null) {
                        throw new Exception(response.ErrorMessage);
                    }
                    else {
                        switch(response.StatusCode) {
                            // 409 and 500 map to German user-facing messages; the first says the
                            // time overlaps an already booked period or exceeds 24 hours a day.
                            // Any other status throws HttpRequestException with the status name,
                            // for example NotFound.
                            case HttpStatusCode.Conflict:
                                throw new Exception("Zeitüberschneidung mit bereits verbuchtem Zeitraum bzw. mehr als 24 Stunden pro Tag erfasst.");
                            case HttpStatusCode.InternalServerError:
                                throw new Exception("Interner Server-Fehler!");
                            default:
                                throw new HttpRequestException(response.StatusCode.ToString());
                        }
                        
                    }
                }
            } while (!responseOk);
            return GetRestResponseContent<T>(response);
        }

        private HttpClient HttpClient {
            get {
                if (_httpClient == null) { _httpClient = new HttpClient(); }
                return _httpClient;
            }
        }

        private void AddAuthorizationHeader(HttpClient httpClient) {
            string accessToken = null;
            if (_getAccessTokenHandler != null) {
                accessToken = _getAccessTokenHandler();
            }

            if (!string.IsNullOrEmpty(accessToken)) {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            }
        }

        /// <summary>
        /// The handler is asked on every call, so the current token is used; a null handler or an
        /// empty token sends no header.
        /// </summary>
        private void AddAuthorizationHeader(RestRequest request) {
            string accessToken = null;
            if (_getAccessTokenHandler != null) {
                accessToken = _getAccessTokenHandler();
            }

            if (!string.IsNullOrEmpty(accessToken)) {
                // Adds the header only if the request has none yet, compared case-insensitively,
                // so a header already set on the same request is kept.
                if (!request.Parameters.Any(p => p.Type.Equals(ParameterType.HttpHeader) && p.Name.Equals("Authorization", StringComparison.OrdinalIgnoreCase))) {
                    request.AddHeader("Authorization", "Bearer " + accessToken);
                }
            }
        }

        private HttpContent GetRequestContent(object body) {
            if (body != null) {
                return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }

            return null;
        }

        private async Task<T> GetHttpResponseMessageContent<T>(HttpResponseMessage response) {
            string responseText = null;
            if (response != null) {
                responseText = await response.Content.ReadAsStringAsync();
            }

            // Return back string if called function want a string
            if (typeof(T) == typeof(string)) {
                return (T)(object)responseText;
            }
            else {
                return JsonConvert.DeserializeObject<T>(responseText);
            }
        }

        /// <summary>
        /// Always parses the content as JSON, even when T is string, so a string reply must arrive
        /// quoted: a body of "abc" in quotes yields abc, while bare abc fails to parse.
        /// </summary>
        private T GetRestResponseContent<T>(IRestResponse response) {
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// Replaces each {name} placeholder, with the property name lowercased, by that property's
        /// text: DateTime values as yyyy-MM-dd with the time dropped, null as (null), and others
        /// through ToString. For example, new { employeeId = 7 } turns {employeeid} into 7. Replace
        /// is case-sensitive, so a route written as {employeeId} stays unchanged. The text is
        /// inserted without URL escaping.
        /// </summary>
        protected string Format(string input, object values)
        {
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(values))
            {
                string text;
                var value = descriptor.GetValue(values);
                // GetType on a boxed DateTime? gives DateTime, so nullable dates are formatted the
                // same way.
                if (value != null && value.GetType() == typeof(DateTime))
                {
                    text = ((DateTime) value).ToString("yyyy-MM-dd");
                }
                else
                {
                    text = (value ?? "(null)").ToString();
                }
                
                input = input.Replace("{" + descriptor.Name.ToLower() + "}", text);
            }

            return input;
        }
    }
}
