/*
 * Outcome of a check payment, with its charge key and auth code read from the first ACH
 * transaction in the stored response.
 */
namespace SolveTia.Clearent.Response
{
    public class CheckTransactionResult
    {
        /// <summary>
        /// A missing response, payload or array gives null, but an empty array throws.
        /// </summary>
        public string ChargeKey => ClearentResponse?.Payload?.AchTransactions?.AchTransaction?[0]?.PurchaseOrder;
        public bool Success { get; set; }
        public bool Error { get; set; }
        public string Message { get; set; }
        public ClearentResponse ClearentResponse { get; set; }
        public string AuthCode => ClearentResponse?.Payload?.AchTransactions?.AchTransaction?[0]?.AuthCode;
    }
}
