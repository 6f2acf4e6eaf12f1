/*
 * Sends license bind, unbind and renew requests to a web service as JSON POSTs and turns each
 * outcome into a result model instead of throwing. The constructor fixes the base address and
 * Basic credentials for all calls. Before sending, each method stores a label and the JSON body in
 * the public last-request fields. It then deserializes a success body, or builds a model holding a
 * status code and an error text.
 */
using CalneFen.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace CalneFen
{
    using Newtonsoft.Json;

    public class LizenzserviceClient
    {
        /// <summary>
        /// Created once per client and reused for all three calls. Relative paths such as
        /// lizenz/einrichten resolve against BaseAddress, so a base URI with a path needs a
        /// trailing slash or its last segment is replaced.
        /// </summary>
        readonly HttpClient client;
        const string mediaType = "application/json";

        /// <summary>
        /// Both fields are set before the request goes out, so after a failure they still show the
        /// call and the body that failed.
        /// </summary>
        public string lastRequest = "";
        public string lastRequestString = "";

        public LizenzserviceClient(string baseUri, string username, string password)
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(baseUri);
            // Basic scheme: Base64 of the UTF-8 bytes of username:password, sent with every
            // request from this client.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password)));
        }

        public async Task<LizenzfileModel> LizenzEinrichtenAsync(LizenzModel lizenz)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(lizenz), Encoding.UTF8, mediaType);
            lastRequest = "Bind";
            // Reads the serialized body back from the content; the other methods store the same
            // JSON string directly.
            lastRequestString = await content.ReadAsStringAsync();
            try
            {
                var resp = await client.PostAsync("lizenz/einrichten", content);
                if (resp.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<LizenzfileModel>(await resp.Content.ReadAsStringAsync());
                    return result;
                }
                else
                {
                    // Non-success responses keep the HTTP status code and the reason phrase; the
                    // response body is not read.
                    return new LizenzfileModel { Code = (int)resp.StatusCode, Error = resp.ReasonPhrase };

                }
            }
            catch (Exception ex)
            {
                // Network failures and unreadable response JSON both land here and are reported as
                // code 400, using the inner WebException message when there is one.
                WebException webex = ex.InnerException as WebException;
                if (webex != null)
                {
                    return new LizenzfileModel { Code = 400, Error = webex.Message };
                }
                else
                {
                    return new LizenzfileModel { Code = 400, Error = ex.Message };
                }
            }

        }

        public async Task<StatusmeldungModel> LizenzEntkoppelnAsync(LizenzEntkopplungModel lizenzEntkopplung)
        {
            var jsonString = JsonConvert.SerializeObject(lizenzEntkopplung);
            StringContent content = new StringContent(jsonString, Encoding.UTF8, mediaType);
            lastRequest = "Unbind";
            lastRequestString = jsonString;
            try
            {
                var resp = await client.PostAsync("lizenz/entkopplung", content);
                if (resp.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<StatusmeldungModel>(await resp.Content.ReadAsStringAsync());
                    return result;
                }
                else
                {
                    // A LizenzfileModel is returned where StatusmeldungModel is declared, so it
                    // converts to that type and callers get the same Code and Error fields on
                    // failure.
                    return new LizenzfileModel { Code = (int)resp.StatusCode, Error = resp.ReasonPhrase };

                }
            }
            catch (Exception ex)
            {
                WebException webex = ex.InnerException as WebException;
                if (webex != null)
                {
                    return new LizenzfileModel { Code = 400, Error = webex.Message };
                }
                else
                {
                    return new LizenzfileModel { Code = 400, Error = ex.Message };
                }
            }
        }

        public async Task<LizenzfileModel> LizenzErneuernAsync(LizenzErneuerungModel lizenzErneuern)
        {
            var jsonString = JsonConvert.SerializeObject(lizenzErneuern);
            StringContent content = new StringContent(jsonString, Encoding.UTF8, mediaType);
            lastRequest = "Renew";
            lastRequestString = jsonString;
            try
            {
                var resp = await client.PostAsync("lizenz/erneuern", content);
                if (resp.IsSuccessStatusCode)
                {
                    var result = JsonConvert.DeserializeObject<LizenzfileModel>(await resp.Content.ReadAsStringAsync());
                    return result;
                }
                else
                {
                    return new LizenzfileModel { Code = (int)resp.StatusCode, Error = resp.ReasonPhrase };

                }
            }
            catch (Exception ex)
            {
                WebException webex = ex.InnerException as WebException;
                if (webex != null)
                {
                    return new LizenzfileModel { Code = 400, Error = webex.Message };
                }
                else
                {
                    return new LizenzfileModel { Code = 400, Error = ex.Message };
                }
            }
        }
    }
}
