using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// The online account service: sign-in (the account's database) and online registration.
    /// Its URL is the PUNCHIN_ACCOUNT_URL environment variable, else the AccountServiceUrl app setting.
    /// </summary>
    internal static class AccountService
    {
        public static string Url
        {
            get
            {
                string strUrl = Environment.GetEnvironmentVariable("PUNCHIN_ACCOUNT_URL");
                if (string.IsNullOrEmpty(strUrl))
                    strUrl = ConfigurationManager.AppSettings["AccountServiceUrl"];
                if (string.IsNullOrEmpty(strUrl))
                    throw new ConfigurationErrorsException("The account service URL (AccountServiceUrl) is not set.");
                return strUrl.EndsWith("/") ? strUrl : strUrl + "/";
            }
        }

        /// <summary>
        /// Posts values to the service's action and returns the HTTP status with the reply text.
        /// Throws WebException when the service cannot be reached.
        /// </summary>
        public static HttpStatusCode Post(string action, NameValueCollection values, out string text)
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    text = Encoding.UTF8.GetString(client.UploadValues(Url + action, "POST", values));
                    return HttpStatusCode.OK;
                }
                catch (WebException ex)
                {
                    HttpWebResponse response = ex.Response as HttpWebResponse;
                    if (response == null)
                        throw;
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        text = reader.ReadToEnd();
                    return response.StatusCode;
                }
            }
        }
    }
}
