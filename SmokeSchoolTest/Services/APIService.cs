/*
 * Wraps the smoke-school web API as static async methods. Each method builds a URL from url_pre,
 * sends a GET or a JSON POST, and turns an HTTP 200 body into a model, string, int or bool with
 * Newtonsoft.Json. Most calls run inside a Polly policy that catches every exception and retries
 * after one-second waits; non-200 replies throw nothing, so they are never retried and map
 * straight to a fallback value (null, -9999, false or an error string). Every method except
 * SaveBlackTestKey and SaveWhiteTestKey uses one static client, so an Authorization header set by
 * any call is also sent on later calls. Exceptions that outlast the retries are swallowed by each
 * method's catch, so callers see only fallback values.
 */
using SmokeSchoolTest.Models;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Threading;
using System.Timers;
using Polly;

namespace SmokeSchoolTest.Services
{
    /// <summary>
    /// Holds no state apart from the static fields below. Callers use the static methods directly;
    /// constructing an instance only reconfigures the shared client.
    /// </summary>
    public class APIService
    {
        /// <summary>
        /// Base address that every endpoint path is appended to. Each path starts with "/", so this
        /// value must not end with one. The setting SMOKESCHOOL_API_URL (an environment variable)
        /// replaces it.
        /// </summary>
        static string url_pre = Environment.GetEnvironmentVariable("SMOKESCHOOL_API_URL") ?? "https://smokeschool.example/SmokeSchoolWebAPI/api";

        /// <summary>
        /// ASCII bytes of a user:password pair. Each protected call Base64-encodes them into an
        /// HTTP Basic Authorization value, and the Basic scheme expects exactly this
        /// colon-separated form.
        /// </summary>
        static Byte[] buffer = System.Text.Encoding.ASCII.GetBytes("API_USER:API_PASSWORD");

        /// <summary>
        /// Public and shared by every method except SaveBlackTestKey and SaveWhiteTestKey, so its
        /// default headers are shared state. An Authorization header set by one call stays for
        /// every later request, including the authenticate, retrieve, register and update-password
        /// calls that never set it themselves.
        /// </summary>
        static public HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Alters the static client, not per-instance state, so every instance changes the same
        /// client. HttpClient rejects a Timeout change once it has sent a request, so if an
        /// instance is created at all, it has to happen before the first call; otherwise this
        /// constructor throws. Requests sent before any construction use the client's default
        /// timeout and Accept header.
        /// </summary>
        public APIService()
        {
            // Clearing first keeps a second construction from adding a duplicate application/json
            // entry to the Accept list.
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Each attempt on the shared client gets ten seconds. A timeout surfaces as an
            // exception, which the retry policies below treat like any other failure and resend.
            httpClient.Timeout = TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// Posts the username and password as JSON to /account/authenticate and returns the parsed
        /// AuthenticateResponseModel on HTTP 200, or null otherwise. Failure detail goes to
        /// App.AuthMessage rather than the return value, so a caller that gets null reads that
        /// field for the reason. No Authorization header is set here, so whatever the shared client
        /// already carries is sent.
        /// </summary>
        public static async Task<AuthenticateResponseModel> AuthenticateUser(string username, string password)
        {
            try
            {
                // Handles every exception type and allows up to four attempts in all: the first,
                // plus three retries, each started one second after the previous failure. Only
                // thrown exceptions count; a 401 or 500 reply returns normally from the delegate
                // and is not retried.
                var response = await Policy.Handle<Exception>(ex =>
                {
                    // Returning true for every exception makes timeouts, connection errors and
                    // JSON parse errors all trigger a retry.
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   // Only logs. When the last retry also fails, ExecuteAsync
                                   // rethrows that exception, and the outer catch receives it.
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {

                                   // The URI, model and content are rebuilt inside the delegate,
                                   // so each retry sends a new request with its own body.
                                   var uri = url_pre + "/account/authenticate";

                                   var userObject = new AuthenticateModel()
                                   {
                                       Username = username,
                                       Password = password
                                   };

                                   HttpContent content = new StringContent(JsonConvert.SerializeObject(userObject), Encoding.UTF8, "application/json");

                                   // PostAsync does not throw for error status codes, only for
                                   // transport failures or the timeout, and those are what start a
                                   // retry.
                                   HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                   // The body is read before the status check because both
                                   // branches need it: success parses a model and failure parses a
                                   // message.
                                   var result = await response.Content.ReadAsStringAsync();

                                   // Only exactly 200 counts as success; a 201 or 204 reply takes
                                   // the failure branch.
                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       // A 200 body holding the JSON literal null yields null
                                       // here, which the caller cannot tell apart from the failure
                                       // return.
                                       var responseModel = JsonConvert.DeserializeObject<AuthenticateResponseModel>(result);
                                       return responseModel;
                                   }
                                   else
                                   {
                                       //If no getting AuthenticateResponseModel, string expected
                                       App.AuthMessage = JsonConvert.DeserializeObject<string>(result);
                                   }

                                   // Reached only after a non-200 reply has stored its message.
                                   // Returning a value rather than throwing ends the policy
                                   // without a retry.
                                   return null;
                               });

                return response;
            }
            catch (Exception ex)
            {
                // Reached when all four attempts threw. For example, the server did not answer
                // within the timeout, or a non-200 body was not a JSON string and its parse threw
                // on every attempt. In either case this fixed text replaces any server message.
                App.AuthMessage = "Failed to authenticate user.";
            }

            // Only the catch path gets here, because the try block returns on every other path.
            return null;
        }

        /// <summary>
        /// Same flow as AuthenticateUser, posting to /account/authenticate_v2 with a security code
        /// added. The body is an UpdatePasswordModel, which carries Username, Password and
        /// SecurityCode in one object.
        /// </summary>
        public static async Task<AuthenticateResponseModel> AuthenticateUser_V2(string username, string password, string authcode)
        {
            try
            {
                // Same four-attempt policy as AuthenticateUser. A failure body that is not a JSON
                // string throws on parsing, and that resends the whole request with the same code.
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(
                    retryCount: 3,
                    sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                    onRetry: (exception, time) =>
                    {
                        Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                    }).ExecuteAsync(
                    async () =>
                    {
                        var uri = url_pre + "/account/authenticate_v2";

                        var userObject = new UpdatePasswordModel()
                        {
                            Username = username,
                            Password = password,
                            SecurityCode = authcode
                        };

                        HttpContent content = new StringContent(JsonConvert.SerializeObject(userObject), Encoding.UTF8, "application/json");

                        // Sent through the shared client, so its timeout applies, along with any
                        // Authorization header an earlier call left set.
                        HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                        var result = await response.Content.ReadAsStringAsync();

                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            var responseModel = JsonConvert.DeserializeObject<AuthenticateResponseModel>(result);
                            return responseModel;
                        }
                        else
                        {
                            //If no getting AuthenticateResponseModel, string expected
                            App.AuthMessage = JsonConvert.DeserializeObject<string>(result) ?? "";
                        }

                        // Unlike AuthenticateUser, the stored message here is never null: a JSON
                        // null failure body becomes an empty string through the ?? fallback, so
                        // callers can test it by length.
                        return null;
                    });

                return response;
            }
            catch (Exception ex)
            {
                // Same fixed text as AuthenticateUser, so the message alone does not show which of
                // the two endpoints failed.
                App.AuthMessage = "Failed to authenticate user.";
            }

            return null;
        }

        /// <summary>
        /// Posts the RetrieveModel as JSON to /account/retrieve and returns the server's JSON
        /// string on 200. Every failure returns the same text beginning with "Error - ", whether it
        /// is a non-200 reply or four failed attempts. Callers therefore have only the returned
        /// text to tell success from failure.
        /// </summary>
        public static async Task<string> RetrieveUsername(RetrieveModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {
                                   // No header is set before this POST, so the request goes out
                                   // with whatever the shared client currently holds.
                                   var uri = url_pre + "/account/retrieve";

                                   HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                   HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                   var result = await response.Content.ReadAsStringAsync();

                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       // The 200 body has to be a JSON string literal, quoted. A
                                       // bare unquoted word makes this call throw, and the policy
                                       // then resends the whole POST.
                                       var responseModel = JsonConvert.DeserializeObject<string>(result);
                                       return responseModel;
                                   }

                                   // A non-200 reply is not an exception, so this text is returned
                                   // at once, without retrying.
                                   return "Error - The username retrieval failed.";
                               });

                return response;
            }
            catch (Exception ex)
            {
                // Matches the non-200 text, so a network outage and a server refusal look alike to
                // the caller.
                return "Error - The username retrieval failed.";
            }
        }

        /// <summary>
        /// Posts the RegistryModel to /account/registeruser and maps the reply's status code to a
        /// user-facing string. Three failure cases are told apart: 412 PreconditionFailed, 404
        /// NotFound, and any other non-200 status, which shares its text with the exception path.
        /// </summary>
        public static async Task<string> RegisterUser(RegistryModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {
                                   var uri = url_pre + "/account/registeruser";

                                   HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                   HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                   var result = await response.Content.ReadAsStringAsync();

                                   // The checks run in order: 200 first, then 412, then 404. Any
                                   // other status falls through to the generic text below.
                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       var responseModel = JsonConvert.DeserializeObject<string>(result);
                                       return responseModel;
                                   }
                                   else if (response.StatusCode == HttpStatusCode.PreconditionFailed)
                                       return "Error - Please enter a correct authorization code.";
                                   else if (response.StatusCode == HttpStatusCode.NotFound)
                                       return "Error - There is no smoke test course today or fail to register user to course.";

                                   // Covers every remaining status, such as 400 or 500. The catch
                                   // returns identical text, so the caller cannot separate these
                                   // cases from four failed attempts.
                                   return "Error - There is a problem to register the user.";
                               });

                return response;
            }
            catch (Exception ex)
            {
                return "Error - There is a problem to register the user.";
            }
        }

        /// <summary>
        /// Asks the server, by GET on /account/security with the username in the query string, to
        /// send a verification code, and returns the server's JSON string on 200. Unlike the
        /// account methods above, it sets the Basic header first. Its failure text, "Failed to send
        /// verification code", does not begin with the "Error - " prefix used by the other account
        /// methods.
        /// </summary>
        public static async Task<string> EmailSecurityCode(string username)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {
                                   // Written onto the shared client's default headers, so it also
                                   // applies to every later request made through that client, from
                                   // any method.
                                   AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                   httpClient.DefaultRequestHeaders.Authorization = auth;

                                   // The username is URL-encoded, so characters such as '&', '#',
                                   // '+' or spaces reach the server as typed.
                                   var uri = url_pre + "/account/security?username=" + WebUtility.UrlEncode(username);

                                   // A GET carries no body, so the username travels only in the
                                   // encoded query string.
                                   HttpResponseMessage response = await httpClient.GetAsync(uri);

                                   var result = await response.Content.ReadAsStringAsync();

                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       var responseModel = JsonConvert.DeserializeObject<string>(result);
                                       return responseModel;
                                   }

                                   return "Failed to send verification code";
                               });

                return response;
            }
            catch (Exception ex)
            {
                // Reached after four attempts threw; the text matches the non-200 reply.
                return "Failed to send verification code";
            }
        }

        /// <summary>
        /// Posts the UpdatePasswordModel to /account/updatepassword. This is the same type
        /// AuthenticateUser_V2 fills with username, password and security code. No Authorization
        /// header is set here, so the request carries one only if an earlier call left it on the
        /// shared client.
        /// </summary>
        public static async Task<string> UpdatePassword(UpdatePasswordModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {
                                   var uri = url_pre + "/account/updatepassword";

                                   HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                   HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                   var result = await response.Content.ReadAsStringAsync();

                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       var responseModel = JsonConvert.DeserializeObject<string>(result);
                                       return responseModel;
                                   }

                                   // Returned at once for any non-200 reply. The catch returns the
                                   // same text after four failed attempts.
                                   return "Error - Failed to update password.";
                               });

                return response;
            }
            catch (Exception ex)
            {
                return "Error - Failed to update password.";
            }
        }

        /// <summary>
        /// Posts the AuthenticateResponseModel obtained from login to /smokeschool/gettestresults
        /// and returns the SmokeSchoolTestResult on 200, or null otherwise. A null argument is
        /// serialized as the JSON literal null and still sent.
        /// </summary>
        public static async Task<SmokeSchoolTestResult> GetTestResultsAsync(AuthenticateResponseModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {
                                   // From this method on, each request sets the Basic header
                                   // before it is built, and repeats that on every retry.
                                   AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                   httpClient.DefaultRequestHeaders.Authorization = auth;

                                   var uri = url_pre + "/smokeschool/gettestresults";

                                   HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                   HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                   var result = await response.Content.ReadAsStringAsync();

                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       var responseModel = JsonConvert.DeserializeObject<SmokeSchoolTestResult>(result);
                                       return responseModel;
                                   }

                                   // Null stands for a non-200 reply here and, through the catch,
                                   // for four failed attempts.
                                   return null;
                               });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends a GET to /smokeschool/updatesunglass with the record ID and flag in the query
        /// string and reports only whether the reply was 200. It retries ten times instead of
        /// three. With the constructor's ten-second timeout, a server that never answers holds the
        /// caller for about 11 × 10 s + 10 × 1 s = 120 seconds before false comes back.
        /// </summary>
        public static async Task<bool> UpdateSunglass(int ID, bool? IsSunglass)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 10,
                                         sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                         onRetry: (exception, time) =>
                                         {
                                             Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                         }).ExecuteAsync(
                                         async () =>
                                         {
                                             AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                             httpClient.DefaultRequestHeaders.Authorization = auth;

                                             // The nullable flag is formatted as True or False,
                                             // and as nothing when null. ID 42 with true gives
                                             // ?ID=42&IsSunglass=True; ID 42 with null gives
                                             // ?ID=42&IsSunglass=.
                                             var uri = url_pre + "/smokeschool/updatesunglass?ID=" + ID.ToString() + "&IsSunglass=" + IsSunglass.ToString();

                                             HttpResponseMessage response = await httpClient.GetAsync(uri);

                                             var result = await response.Content.ReadAsStringAsync();


                                             // Any non-200 reply gives false at once; only
                                             // exceptions use the ten retries.
                                             if (response.StatusCode == HttpStatusCode.OK)
                                             {

                                                 return true;
                                             }

                                             return false;
                                         });
                // Holds the first bool an attempt returned without throwing, so true means some
                // attempt received a 200.
                return response;
            }
            catch (Exception ex)
            {
                // Reached only after all eleven attempts threw.
                return false;
            }
        }

        /// <summary>
        /// Same request pattern as GetTestResultsAsync, but posts to /smokeschool/gettestkeys and
        /// parses a SmokeSchoolTestKey. Null means a non-200 reply or four failed attempts.
        /// </summary>
        public static async Task<SmokeSchoolTestKey> GetTestKeysAsync(AuthenticateResponseModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
            .WaitAndRetryAsync(retryCount: 3,
                           sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                           onRetry: (exception, time) =>
                           {
                               Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                           }).ExecuteAsync(
                           async () =>
                           {
                               AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                               httpClient.DefaultRequestHeaders.Authorization = auth;

                               var uri = url_pre + "/smokeschool/gettestkeys";

                               HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                               HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                               var result = await response.Content.ReadAsStringAsync();

                               if (response.StatusCode == HttpStatusCode.OK)
                               {
                                   // The 200 body must be a JSON object; a body that does not
                                   // parse throws, and the POST is then resent.
                                   var responseModel = JsonConvert.DeserializeObject<SmokeSchoolTestKey>(result);
                                   return responseModel;
                               }

                               return null;
                           });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the black-smoke answers to /smokeschool/saveblackanswers and returns the integer
        /// the server sends on 200. -9999 is the failure value used by every int-returning method
        /// here. Any other integer, including 0 or a negative number, is passed through as the
        /// server sent it.
        /// </summary>
        public static async Task<int> SaveBlackTestResult(BlackSmokeTestResult model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                           .WaitAndRetryAsync(retryCount: 3,
                                          sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                          onRetry: (exception, time) =>
                                          {
                                              Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                          }).ExecuteAsync(
                                          async () =>
                                          {
                                              AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                              httpClient.DefaultRequestHeaders.Authorization = auth;

                                              var uri = url_pre + "/smokeschool/saveblackanswers";

                                              HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                              HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                              var result = await response.Content.ReadAsStringAsync();

                                              if (response.StatusCode == HttpStatusCode.OK)
                                              {
                                                  // The body must parse as a JSON number, such as 17.
                                                  // Text that is not a number throws, and the policy
                                                  // then resends the answers.
                                                  var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                  return responseModel;
                                              }

                                              // Returned for a non-200 reply. The catch returns
                                              // the same value once the retries are used up.
                                              return -9999;
                                          });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Mirror of the black-answers save, posting to /smokeschool/savewhiteanswers, with the
        /// same -9999 failure value and four-attempt policy.
        /// </summary>
        public static async Task<int> SaveWhiteTestResult(WhiteSmokeTestResult model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                           .WaitAndRetryAsync(retryCount: 3,
                                          sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                          onRetry: (exception, time) =>
                                          {
                                              Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                          }).ExecuteAsync(
                                          async () =>
                                          {
                                              AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                              httpClient.DefaultRequestHeaders.Authorization = auth;

                                              var uri = url_pre + "/smokeschool/savewhiteanswers";

                                              HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                              HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                              var result = await response.Content.ReadAsStringAsync();

                                              if (response.StatusCode == HttpStatusCode.OK)
                                              {
                                                  var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                  return responseModel;
                                              }

                                              // A non-200 reply stops here without a retry.
                                              return -9999;
                                          });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Overload chosen when the argument's static type is SmokeSchoolTestResult. It posts to
        /// /smokeschool/savewhitetestresult, a different endpoint from the WhiteSmokeTestResult
        /// overload, and makes a single attempt with no retry policy, so one timeout or network
        /// error returns -9999 at once.
        /// </summary>
        public static async Task<int> SaveWhiteTestResult(SmokeSchoolTestResult model)
        {
            try
            {
                // Sets the shared header directly, outside any policy, so it is applied once for
                // the single attempt.
                AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                httpClient.DefaultRequestHeaders.Authorization = auth;

                var uri = url_pre + "/smokeschool/savewhitetestresult";

                // Serializes the combined result model, not the per-colour answers type that the
                // retried overload sends.
                HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                var result = await response.Content.ReadAsStringAsync();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var responseModel = JsonConvert.DeserializeObject<int>(result);
                    return responseModel;
                }

                // Any non-200 reply gives the failure value; there is no second attempt.
                return -9999;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Same single-attempt pattern as the SmokeSchoolTestResult overload of
        /// SaveWhiteTestResult, posting to /smokeschool/saveblacktestresult. The compiler picks
        /// this version or the retried BlackSmokeTestResult version by the argument's static type,
        /// so one method name reaches two different endpoints.
        /// </summary>
        public static async Task<int> SaveBlackTestResult(SmokeSchoolTestResult model)
        {
            try
            {
                AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                httpClient.DefaultRequestHeaders.Authorization = auth;

                var uri = url_pre + "/smokeschool/saveblacktestresult";

                HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                var result = await response.Content.ReadAsStringAsync();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var responseModel = JsonConvert.DeserializeObject<int>(result);
                    return responseModel;
                }

                return -9999;
            }
            catch (Exception ex)
            {
                // A single thrown exception, such as the ten-second timeout, ends up here
                // directly.
                return -9999;
            }
        }

        /// <summary>
        /// Posts the PostBlackKey model to /smokeschool/saveblackkeys through a client created for
        /// each attempt instead of the shared one. Its 30-second timeout therefore replaces the
        /// shared ten-second limit, and the shared client's headers are left untouched.
        /// </summary>
        public static async Task<int> SaveBlackTestKey(PostBlackKey model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           // Created inside the delegate, so each retry gets a
                                           // fresh client. The using block disposes it when the
                                           // attempt ends, whether it returns or throws.
                                           using (var usingHttpClient = new HttpClient())
                                           {
                                               // A new client starts with no default headers, so
                                               // Accept and Authorization have to be added here;
                                               // none of the shared client's setup carries over.
                                               usingHttpClient.DefaultRequestHeaders.Accept.Clear();
                                               usingHttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                                               // Three times the shared client's limit. With three
                                               // retries, a server that never answers holds the
                                               // caller for about 4 × 30 s + 3 × 1 s = 123 seconds.
                                               usingHttpClient.Timeout = TimeSpan.FromSeconds(30);

                                               AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                               // Set on this attempt's own client, so the shared
                                               // client's Authorization value is neither read nor
                                               // changed.
                                               usingHttpClient.DefaultRequestHeaders.Authorization = auth;

                                               var uri = url_pre + "/smokeschool/saveblackkeys";

                                               HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                               HttpResponseMessage response = await usingHttpClient.PostAsync(uri, content);

                                               var result = await response.Content.ReadAsStringAsync();

                                               if (response.StatusCode == HttpStatusCode.OK)
                                               {
                                                   var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                   return responseModel;
                                               }

                                               // Returned inside the using block, so the client is
                                               // disposed after the value has been chosen.
                                               return -9999;
                                           }
                                       });

                return response;
            }
            catch (Exception ex)
            {
                // Reached after four attempts threw, each on its own client.
                return -9999;
            }

        }

        /// <summary>
        /// Same per-attempt client and 30-second timeout as SaveBlackTestKey, posting a
        /// PostWhiteKey to /smokeschool/savewhitekeys.
        /// </summary>
        public static async Task<int> SaveWhiteTestKey(PostWhiteKey model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           using (var usingHttpClient = new HttpClient())
                                           {
                                               usingHttpClient.DefaultRequestHeaders.Accept.Clear();
                                               usingHttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                                               // The timeout can be set here because this client
                                               // has sent nothing yet; the same change on the
                                               // shared client after its first request would throw.
                                               usingHttpClient.Timeout = TimeSpan.FromSeconds(30);

                                               AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                               usingHttpClient.DefaultRequestHeaders.Authorization = auth;

                                               var uri = url_pre + "/smokeschool/savewhitekeys";

                                               HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                               HttpResponseMessage response = await usingHttpClient.PostAsync(uri, content);

                                               var result = await response.Content.ReadAsStringAsync();

                                               if (response.StatusCode == HttpStatusCode.OK)
                                               {
                                                   var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                   return responseModel;
                                               }

                                               // Non-200 replies return the failure value without
                                               // another attempt.
                                               return -9999;
                                           }
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Posts a BlackSmokeTestKey to /smokeschool/saveblacktestkeys on the shared client with
        /// its ten-second timeout. This differs from SaveBlackTestKey in both model and endpoint:
        /// that method posts PostBlackKey to saveblackkeys on its own client.
        /// </summary>
        public static async Task<int> SaveBlackKey(BlackSmokeTestKey model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
            .WaitAndRetryAsync(retryCount: 3,
                           sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                           onRetry: (exception, time) =>
                           {
                               Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                           }).ExecuteAsync(
                           async () =>
                           {
                               AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                               httpClient.DefaultRequestHeaders.Authorization = auth;

                               var uri = url_pre + "/smokeschool/saveblacktestkeys";

                               HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                               HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                               var result = await response.Content.ReadAsStringAsync();

                               if (response.StatusCode == HttpStatusCode.OK)
                               {
                                   var responseModel = JsonConvert.DeserializeObject<int>(result);
                                   return responseModel;
                               }

                               // A non-200 reply returns -9999 immediately; exceptions retry up to
                               // three more times first.
                               return -9999;
                           });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// White counterpart of SaveBlackKey: posts a WhiteSmokeTestKey to
        /// /smokeschool/savewhitetestkeys on the shared client, with the same -9999 failure value.
        /// </summary>
        public static async Task<int> SaveWhiteKey(WhiteSmokeTestKey model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                           httpClient.DefaultRequestHeaders.Authorization = auth;

                                           var uri = url_pre + "/smokeschool/savewhitetestkeys";

                                           HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                           HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                           var result = await response.Content.ReadAsStringAsync();

                                           if (response.StatusCode == HttpStatusCode.OK)
                                           {
                                               var responseModel = JsonConvert.DeserializeObject<int>(result);
                                               return responseModel;
                                           }

                                           return -9999;
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Fetches by GET every SmokeSchoolTestResult for one course and test number, returning the
        /// list on 200 or null on failure. A 200 with an empty JSON array gives an empty list, not
        /// null, so "no answers" and "request failed" stay distinguishable.
        /// </summary>
        public static async Task<List<SmokeSchoolTestResult>> GetAllAnswers(int? courseID, int? testno)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                           httpClient.DefaultRequestHeaders.Authorization = auth;

                                           // The nullable ints are appended as they are, and a
                                           // null one formats as nothing. courseID null with
                                           // testno 2 gives ?courseID=&testno=2, which leaves it
                                           // to the server to read the empty value.
                                           var uri = url_pre + "/smokeschool/getallanswers" + "?courseID=" + courseID + "&testno=" + testno;

                                           HttpResponseMessage response = await httpClient.GetAsync(uri);

                                           var result = await response.Content.ReadAsStringAsync();

                                           if (response.StatusCode == HttpStatusCode.OK)
                                           {
                                               // A 200 body that is the JSON literal null yields a
                                               // null list, the same value as the failure path.
                                               var responseModel = JsonConvert.DeserializeObject<List<SmokeSchoolTestResult>>(result);
                                               return responseModel;
                                           }

                                           return null;
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same query as GetAllAnswers, sent to /smokeschool/getresultlist, but the reply is parsed
        /// as one TestResultList object, not a list.
        /// </summary>
        public static async Task<TestResultList> GetResultList(int? courseID, int? testno)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                           httpClient.DefaultRequestHeaders.Authorization = auth;

                                           var uri = url_pre + "/smokeschool/getresultlist" + "?courseID=" + courseID + "&testno=" + testno;

                                           HttpResponseMessage response = await httpClient.GetAsync(uri);

                                           var result = await response.Content.ReadAsStringAsync();

                                           if (response.StatusCode == HttpStatusCode.OK)
                                           {
                                               // Null is returned unless the status is exactly 200
                                               // and the body parses as a TestResultList.
                                               var responseModel = JsonConvert.DeserializeObject<TestResultList>(result);
                                               return responseModel;
                                           }

                                           return null;
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Adds studentID to the course and test filter. Because studentID is a plain int, that
        /// parameter always has a value, for example ?courseID=3&amp;testno=1&amp;studentID=57.
        /// </summary>
        public static async Task<List<PracticeResultView>> GetPracticeResult(int? courseID, int? testno, int studentID)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                           httpClient.DefaultRequestHeaders.Authorization = auth;

                                           var uri = url_pre + "/smokeschool/getpracticeresult" + "?courseID=" + courseID + "&testno=" + testno + "&studentID=" + studentID;

                                           HttpResponseMessage response = await httpClient.GetAsync(uri);

                                           var result = await response.Content.ReadAsStringAsync();

                                           if (response.StatusCode == HttpStatusCode.OK)
                                           {
                                               // An empty JSON array parses to an empty list,
                                               // meaning the request succeeded but found no rows.
                                               var responseModel = JsonConvert.DeserializeObject<List<PracticeResultView>>(result);
                                               return responseModel;
                                           }

                                           return null;
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the practice keys for a course and test as a list, or null after a non-200 reply
        /// or four failed attempts.
        /// </summary>
        public static async Task<List<PracticeKey>> GetPracticeKey(int? courseID, int? testno)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                           httpClient.DefaultRequestHeaders.Authorization = auth;

                                           var uri = url_pre + "/smokeschool/getpracticekey" + "?courseID=" + courseID + "&testno=" + testno;

                                           HttpResponseMessage response = await httpClient.GetAsync(uri);

                                           var result = await response.Content.ReadAsStringAsync();

                                           if (response.StatusCode == HttpStatusCode.OK)
                                           {
                                               var responseModel = JsonConvert.DeserializeObject<List<PracticeKey>>(result);
                                               return responseModel;
                                           }

                                           return null;
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts one PracticeResult to /smokeschool/savepracticeresult and returns the server's
        /// integer, or -9999 on failure.
        /// </summary>
        public static async Task<int> SavePracticeResult(PracticeResult model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                           .WaitAndRetryAsync(retryCount: 3,
                                          sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                          onRetry: (exception, time) =>
                                          {
                                              Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                          }).ExecuteAsync(
                                          async () =>
                                          {
                                              AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                              httpClient.DefaultRequestHeaders.Authorization = auth;

                                              var uri = url_pre + "/smokeschool/savepracticeresult";

                                              HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                              HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                              var result = await response.Content.ReadAsStringAsync();

                                              if (response.StatusCode == HttpStatusCode.OK)
                                              {
                                                  var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                  return responseModel;
                                              }

                                              return -9999;
                                          });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }


        /// <summary>
        /// Posts a single PracticeKey, the type GetPracticeKey returns in a list, to
        /// /smokeschool/savepracticekey; -9999 marks failure.
        /// </summary>
        public static async Task<int> SavePracticeKey(PracticeKey model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                    .WaitAndRetryAsync(retryCount: 3,
                                       sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                       onRetry: (exception, time) =>
                                       {
                                           Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                       }).ExecuteAsync(
                                       async () =>
                                       {
                                           AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                           httpClient.DefaultRequestHeaders.Authorization = auth;

                                           var uri = url_pre + "/smokeschool/savepracticekey";

                                           HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                           HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                           var result = await response.Content.ReadAsStringAsync();

                                           if (response.StatusCode == HttpStatusCode.OK)
                                           {
                                               var responseModel = JsonConvert.DeserializeObject<int>(result);
                                               return responseModel;
                                           }

                                           return -9999;
                                       });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Filters by course, test and practice number. Each filter may be null and is then sent
        /// with an empty value. Returns the InstructorPracticeResult list, or null.
        /// </summary>
        public static async Task<List<InstructorPracticeResult>> GetPracticeResultList(int? courseID, int? testno, int? practiceno)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
 .WaitAndRetryAsync(retryCount: 3,
                sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                onRetry: (exception, time) =>
                {
                    Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                }).ExecuteAsync(
                async () =>
                {
                    AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                    httpClient.DefaultRequestHeaders.Authorization = auth;

                    // For example, courseID 3, testno 1 and practiceno null give
                    // ?courseID=3&testno=1&practiceno=.
                    var uri = url_pre + "/smokeschool/getpracticeresultlist" + "?courseID=" + courseID + "&testno=" + testno + "&practiceno=" + practiceno;

                    HttpResponseMessage response = await httpClient.GetAsync(uri);

                    var result = await response.Content.ReadAsStringAsync();

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var responseModel = JsonConvert.DeserializeObject<List<InstructorPracticeResult>>(result);
                        return responseModel;
                    }

                    return null;
                });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches the OutlierComment list for one SmokeSchoolTestID, which is sent as the ID
        /// parameter of /smokeschool/getcomment.
        /// </summary>
        public static async Task<List<OutlierComment>> GetCommentList(int SmokeSchoolTestID)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                .WaitAndRetryAsync(retryCount: 3,
                               sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                               onRetry: (exception, time) =>
                               {
                                   Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                               }).ExecuteAsync(
                               async () =>
                               {
                                   AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                   httpClient.DefaultRequestHeaders.Authorization = auth;

                                   // The parameter is a plain int, so the ID value is never empty.
                                   var uri = url_pre + "/smokeschool/getcomment" + "?ID=" + SmokeSchoolTestID;

                                   HttpResponseMessage response = await httpClient.GetAsync(uri);

                                   var result = await response.Content.ReadAsStringAsync();

                                   if (response.StatusCode == HttpStatusCode.OK)
                                   {
                                       var responseModel = JsonConvert.DeserializeObject<List<OutlierComment>>(result);
                                       return responseModel;
                                   }

                                   return null;
                               });

                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Posts a CommentModel to /smokeschool/savecomment and returns the server's integer, or
        /// -9999. AddComment and UpdateComment send the same type and differ only in endpoint.
        /// </summary>
        public static async Task<int> AddComment(CommentModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                           .WaitAndRetryAsync(retryCount: 3,
                                          sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                          onRetry: (exception, time) =>
                                          {
                                              Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                          }).ExecuteAsync(
                                          async () =>
                                          {
                                              AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                              httpClient.DefaultRequestHeaders.Authorization = auth;

                                              var uri = url_pre + "/smokeschool/savecomment";

                                              HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                              HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                              var result = await response.Content.ReadAsStringAsync();

                                              if (response.StatusCode == HttpStatusCode.OK)
                                              {
                                                  var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                  return responseModel;
                                              }

                                              // A non-200 reply is not retried; only thrown
                                              // exceptions are.
                                              return -9999;
                                          });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Same shape as AddComment but posts to /smokeschool/updatecomment; -9999 marks failure.
        /// </summary>
        public static async Task<int> UpdateComment(CommentModel model)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
                           .WaitAndRetryAsync(retryCount: 3,
                                          sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                                          onRetry: (exception, time) =>
                                          {
                                              Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                                          }).ExecuteAsync(
                                          async () =>
                                          {
                                              AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                                              httpClient.DefaultRequestHeaders.Authorization = auth;

                                              var uri = url_pre + "/smokeschool/updatecomment";

                                              HttpContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

                                              HttpResponseMessage response = await httpClient.PostAsync(uri, content);

                                              var result = await response.Content.ReadAsStringAsync();


                                              if (response.StatusCode == HttpStatusCode.OK)
                                              {
                                                  var responseModel = JsonConvert.DeserializeObject<int>(result);
                                                  return responseModel;
                                              }

                                              return -9999;
                                          });

                return response;
            }
            catch (Exception ex)
            {
                return -9999;
            }
        }

        /// <summary>
        /// Sends a GET to /account/deactivate with the course ID and returns the server's JSON
        /// string on 200. Failure gives the plain word Fail rather than an "Error - " message, so
        /// callers have to compare against that exact text.
        /// </summary>
        public static async Task<string> DeactivateCourse(int? courseID)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
      .WaitAndRetryAsync(retryCount: 3,
                     sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                     onRetry: (exception, time) =>
                     {
                         Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                     }).ExecuteAsync(
                     async () =>
                     {
                         AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                         httpClient.DefaultRequestHeaders.Authorization = auth;

                         // A null courseID produces ?courseID= with no value.
                         var uri = url_pre + "/account/deactivate?courseID=" + courseID;

                         HttpResponseMessage response = await httpClient.GetAsync(uri);

                         var result = await response.Content.ReadAsStringAsync();

                         if (response.StatusCode == HttpStatusCode.OK)
                         {
                             var responseModel = JsonConvert.DeserializeObject<string>(result);
                             return responseModel;
                         }

                         return "Fail";
                     });

                return response;
            }
            catch (Exception ex)
            {
                return "Fail";
            }
        }

        /// <summary>
        /// Counterpart of DeactivateCourse on /account/reactivate, with the same string result and
        /// the same Fail fallback for non-200 replies and exhausted retries.
        /// </summary>
        public static async Task<string> ReactivateCourse(int? courseID)
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
      .WaitAndRetryAsync(retryCount: 3,
                     sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                     onRetry: (exception, time) =>
                     {
                         Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                     }).ExecuteAsync(
                     async () =>
                     {
                         AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                         httpClient.DefaultRequestHeaders.Authorization = auth;

                         var uri = url_pre + "/account/reactivate?courseID=" + courseID;

                         HttpResponseMessage response = await httpClient.GetAsync(uri);

                         var result = await response.Content.ReadAsStringAsync();

                         if (response.StatusCode == HttpStatusCode.OK)
                         {
                             var responseModel = JsonConvert.DeserializeObject<string>(result);
                             return responseModel;
                         }

                         return "Fail";
                     });

                return response;
            }
            catch (Exception ex)
            {
                return "Fail";
            }
        }

        /// <summary>
        /// Loads the FAQ list by GET on /account/getfaq with no parameters. It returns null on
        /// failure and an empty list when the server sends an empty array.
        /// </summary>
        public static async Task<List<FAQ>> getFAQs()
        {
            try
            {
                var response = await Policy.Handle<Exception>(ex =>
                {
                    return true;
                })
      .WaitAndRetryAsync(retryCount: 3,
                     sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(1),
                     onRetry: (exception, time) =>
                     {
                         Console.WriteLine("Something went wrong: " + exception.Message + ", retrying…");
                     }).ExecuteAsync(
                     async () =>
                     {
                         AuthenticationHeaderValue auth = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(buffer));
                         httpClient.DefaultRequestHeaders.Authorization = auth;

                         var uri = url_pre + "/account/getfaq";

                         HttpResponseMessage response = await httpClient.GetAsync(uri);

                         var result = await response.Content.ReadAsStringAsync();

                         if (response.StatusCode == HttpStatusCode.OK)
                         {
                             var responseModel = JsonConvert.DeserializeObject<List<FAQ>>(result);
                             return responseModel;
                         }

                         return null;
                     });

                return response;
            }
            catch (Exception ex)
            {
                // Reached after four attempts threw; callers see the same null as for a non-200
                // reply.
                return null;
            }
        }

    }
}
