/*
 * Wraps calls to the Clearent payment gateway over one HttpClient: card sales, ACH check debits,
 * ACH lookups by purchase order, and token lookup and deletion. Each public method builds a
 * request body or URI and hands an HTTP call to GetClearentResponse. That method runs the call,
 * deserializes the JSON body into ClearentResponse and throws unless the status is success, so
 * callers get either a successful response or an exception. The host is chosen at construction
 * from an environment variable or the API key, and the client is released when the gateway is
 * disposed.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using SolveTia.Clearent.Request;
using SolveTia.Clearent.Response;
using Newtonsoft.Json;

namespace SolveTia.Clearent
{
    public class ClearentGateway : IDisposable
    {
        /// <summary>
        /// Shared by every call; its base address and api-key header are set once in the
        /// constructor and never changed.
        /// </summary>
        private readonly HttpClient _httpClient;

        /// <summary>
        /// apiKey must not be null, because its ending is checked before the client is created.
        /// </summary>
        public ClearentGateway(string apiKey)
        {
            var isSandbox = UsesSandbox(apiKey);

            _httpClient = new HttpClient();
            // A CLEARENT_URL environment value overrides both built-in hosts; otherwise the
            // sandbox host is used only when UsesSandbox matches the key.
            _httpClient.BaseAddress = new Uri(Environment.GetEnvironmentVariable("CLEARENT_URL") ?? (isSandbox ? "https://gateway-sb.clearent.net" : "https://gateway.clearent.net"));
            // Clearing first leaves JSON as the only accepted media type.
            _httpClient.DefaultRequestHeaders.Accept.Clear();           
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _httpClient.DefaultRequestHeaders.Add("api-key", apiKey);           
        }
       
        public async Task<ClearentResponse> RunCreditTransactionAsync(string token, DateTime expDate, decimal amount, string clearentOrderId, string customerId, string description, bool isLegacyToken)
        {
            // Amount gets exactly two decimals in invariant culture, so 12.5 becomes "12.50"
            // whatever the thread culture; the expiry becomes four digits, two-digit month then
            // two-digit year.
            ClearentCreditTransaction clearentCreditTransaction = new ClearentCreditTransaction
                                                                  {
                                                                      Amount = amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                                                                      Card = token,
                                                                      ExpDate =expDate.ToString("MMyy"),
                                                                      MerchantLegacyToken = isLegacyToken,
                                                                      OrderId = clearentOrderId,
                                                                      CustomerId = customerId,
                                                                      Description = description
                                                                };
                                                              
            // Type is left at the base default, so card charges are posted as SALE.
            ClearentResponse clearentResponse = await RunPostTransactionAsync(clearentCreditTransaction, "/rest/v2/transactions");
            return clearentResponse;
        }

        public async Task<ClearentResponse> RunCheckTransactionAsync(ClearentCheckTransaction clearentCheckTransaction)
        {
            ClearentResponse clearentResponse = await RunPostTransactionAsync(clearentCheckTransaction, "/rest/v2/ach/transactions");
            return clearentResponse;
        }

        public async Task<ClearentResponse> GetCheckTransactionAsync(string chargeKey)
        {
            // The charge key is passed as the purchase-order query value exactly as given.
            ClearentResponse clearentResponse = await GetClearentResponse(hc => hc.GetAsync("/rest/v2/ach/transactions?purchase-order=" + chargeKey));
            return clearentResponse;
        }

        /// <summary>
        /// Posts the debit, then looks it up by PurchaseOrder and returns the lookup response
        /// instead of the post response, so PurchaseOrder must be set before calling.
        /// </summary>
        public async Task<ClearentResponse> RunCompleteCheckTransactionAsync(ClearentCheckTransaction clearentCheckTransaction)
        {
            var response = await RunPostTransactionAsync(clearentCheckTransaction, "/rest/v2/ach/transactions");
            if (response.Status != ClearentResponse.Constants.Status.Success)
            {
                return response;
            }
            var getResponse = await GetCheckTransactionAsync(clearentCheckTransaction.PurchaseOrder);
            return getResponse;
        }

        public async Task<ClearentResponse> DeleteTokenAsync(string token)
        {
            ClearentResponse clearentResponse = await GetClearentResponse(hc => hc.DeleteAsync("/rest/v2/tokens/" + token));
            return clearentResponse;
        }

        public async Task<ClearentResponse> GetLegacyTokenAsync(string legacyToken)
        {
            ClearentResponse clearentResponse = await GetClearentResponse(hc => hc.GetAsync("/rest/v2/tokens?merchant-legacy-token-id=" + legacyToken));
            return clearentResponse;
        }
       
        private async Task<ClearentResponse> RunPostTransactionAsync(ClearentTransactionBase transaction, string transactionUri)
        {
            // The JsonProperty attributes give the body its hyphenated keys, such as order-id and
            // exp-date.
            string remoteActionType = JsonConvert.SerializeObject(transaction);                       
          
            var theContent = new StringContent(remoteActionType, Encoding.UTF8, "application/json");           
            ClearentResponse clearentResponse = await GetClearentResponse(hc => hc.PostAsync(transactionUri, theContent));
           
            return clearentResponse;
        }
        /// <summary>
        /// Every request ends here: the body is read whatever the HTTP status, and only the JSON
        /// status field decides success.
        /// </summary>
        private async Task<ClearentResponse> GetClearentResponse(Func<HttpClient, Task<HttpResponseMessage>> clientFuncAsync)
        {           
            using (var response = await clientFuncAsync(_httpClient))
            {
                var result = await response.Content.ReadAsStringAsync();

                ClearentResponse clearentResponse;
                try
                {
                    clearentResponse = JsonConvert.DeserializeObject<ClearentResponse>(result);
                }
                catch (JsonException)
                {
                    // Malformed JSON is handled like an empty body, so both end in the HTTP-status
                    // exception below.
                    clearentResponse = null;
                }

                if (clearentResponse == null)
                {
                    throw new Exception($"Clearent payment failed with HTTP status {(int)response.StatusCode} {response.ReasonPhrase}.");
                }

                if (clearentResponse.Status !=  ClearentResponse.Constants.Status.Success)
                {
                    // The message is taken from the card transaction first, then the ACH
                    // transaction, then the error payload, and is otherwise empty.
                    var displayMessage = clearentResponse.Payload?.Transaction?.DisplayMessage ??
                                               clearentResponse.Payload?.AchTransaction?.DisplayMessage ??
                                               clearentResponse?.Payload?.Error?.ErrorMessage ?? string.Empty;

                    // With Code 400 and display message Declined this gives "Clearent payment
                    // failed with error 400.  Declined."; a card result code or an ACH status is
                    // appended after another period.
                    var errorMsg = $"Clearent payment failed with error {clearentResponse.Code}.  {displayMessage}.";
                    if (clearentResponse.Payload?.Transaction?.ResultCode != null)
                    {
                        errorMsg += ".  Code " + clearentResponse.Payload.Transaction.ResultCode;
                    }

                    var achTransactionStatus = clearentResponse.Payload?.AchTransaction?.Status;
                    if (!string.IsNullOrWhiteSpace(achTransactionStatus))
                    {
                        errorMsg += ".  Status " + achTransactionStatus;
                    }

                    throw new Exception(errorMsg);
                }

                return clearentResponse;
            }
        }

        /// <summary>
        /// Compares the key's last four characters with a fixed value; any other key selects
        /// production.
        /// </summary>
        private static bool UsesSandbox(string apiKey)
        {
            return apiKey.EndsWith("0591");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released; the client is disposed only through the public
        /// Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            _httpClient?.Dispose();
        }
    }
}
