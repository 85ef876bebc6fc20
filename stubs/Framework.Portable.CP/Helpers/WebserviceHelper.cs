// Stand-in for the maker's Framework.Portable.CP (not served by any registry): the HTTP client of
// the BRIVETO365 back end at BRIVETO365_URL (default http://127.0.0.1:5080). A service that can't
// be reached gives null, or false from the order sends.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Framework.Portable.CP.Models;
using Framework.Portable.CP.Models.BRIVETO365;
using Newtonsoft.Json;

namespace Framework.Portable.CP.Helpers
{
    public class WebserviceHelper
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        static string BaseUrl
        {
            get
            {
                var url = Environment.GetEnvironmentVariable("BRIVETO365_URL");
                return (string.IsNullOrEmpty(url) ? "http://127.0.0.1:5080" : url).TrimEnd('/');
            }
        }

        internal static Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, object body, string token)
        {
            var request = new HttpRequestMessage(method, BaseUrl + path);
            if (!string.IsNullOrEmpty(token))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return client.SendAsync(request);
        }

        /// <summary>The answer, or default when the service can't be reached or refuses.</summary>
        static async Task<T> CallAsync<T>(HttpMethod method, string path, object body = null)
        {
            try
            {
                using (var response = await SendAsync(method, path, body, SettingsHelper.GetCurrentToken()).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                        return default(T);
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch (HttpRequestException)
            {
                return default(T);
            }
            catch (TaskCanceledException)
            {
                return default(T);
            }
        }

        static T Call<T>(HttpMethod method, string path, object body = null)
        {
            return Task.Run(() => CallAsync<T>(method, path, body)).GetAwaiter().GetResult();
        }

        async Task<bool> SendOrderTo(string channel, OrderModel order)
        {
            return await CallAsync<bool?>(HttpMethod.Post, "/orders/" + channel, order).ConfigureAwait(false) == true;
        }

        public bool? IsTwoFactorEnabled(string upn)
        {
            return Call<bool?>(HttpMethod.Get, "/auth/twofactor?upn=" + Uri.EscapeDataString(upn));
        }

        public AuthLoginResponse AuthenticateCustomerWebService(AuthLoginRequest request)
        {
            return Call<AuthLoginResponse>(HttpMethod.Post, "/auth/login", request);
        }

        public AuthLoginResponse ActivateTwoFactor(AuthLoginRequest request)
        {
            return Call<AuthLoginResponse>(HttpMethod.Post, "/auth/twofactor/activate", request);
        }

        public AuthLoginResponse ChangePasswordCustomerWebService(AuthChangePWRequest request)
        {
            return Call<AuthLoginResponse>(HttpMethod.Post, "/auth/password", request);
        }

        public bpartners GetCustomerFromWebService(string customerNo)
        {
            return Call<bpartners>(HttpMethod.Get, "/customers/" + Uri.EscapeDataString(customerNo));
        }

        public Task<PartyLocationPostalAddressV2> AddOrModifyPostalAddress(PartyLocationPostalAddressPostModel postalAddress)
        {
            return CallAsync<PartyLocationPostalAddressV2>(HttpMethod.Post, "/postaladdresses", postalAddress);
        }

        public PriceReturnModel CalculateOrderValue(OrderModel order)
        {
            return Call<PriceReturnModel>(HttpMethod.Post, "/orders/price", order);
        }

        public Task<bool> SendOrder(OrderModel order) => SendOrderTo("customer", order);

        public Task<bool> SendOrderVALVAFEN(OrderModel order) => SendOrderTo("valvafen", order);

        public Task<bool> SendOrderTALDEVAN(OrderModel order) => SendOrderTo("taldevan", order);

        public Task<bool> SendOrderADM(OrderModel order) => SendOrderTo("adm", order);
    }
}
