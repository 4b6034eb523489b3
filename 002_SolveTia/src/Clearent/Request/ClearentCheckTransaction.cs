namespace SolveTia.Clearent.Request
{
    using Newtonsoft.Json;

    /// <summary>
    /// Gets a Clearent check transaction.
    /// </summary>
    public class ClearentCheckTransaction : ClearentTransactionBase
    {
        public ClearentCheckTransaction() { }

        public ClearentCheckTransaction(CheckTransactionModel checkTransactionModel)
        {                        
            AccountNumber = checkTransactionModel.AccountNumber;
            AccountType = checkTransactionModel.AccountType.ToString().ToUpper();
            StandardEntryClassCode = checkTransactionModel.AccountHolderType.ToString().ToUpper();
            IndividualName = checkTransactionModel.CustomerName;
            OrderId = checkTransactionModel.ExternalOrderId;
            RoutingNumber = checkTransactionModel.RoutingNumber;
            if (!decimal.TryParse(checkTransactionModel.Amount, out var amountDec))
                throw new System.ArgumentException("Amount is not a valid number.", nameof(checkTransactionModel));
            Amount = amountDec.ToString("F", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Always debit.
        /// </summary>
        [JsonProperty("type")]
        public override string Type { get; } = "Debit";

        /// <summary>
        /// Standard entity class code
        /// </summary>
        [JsonProperty("standard-entry-class-code")]
        public string StandardEntryClassCode { get; set; } = "PPD";
       
        /// <summary>
        /// Software type.
        /// </summary>
        [JsonProperty("software-type")]
        public string SoftwareType { get; } = "ESC";

        [JsonProperty("software-type-version")]
        public string SoftwareTypeVersion { get; } = "1.0";       
               
        /// <summary>
        /// Individual name.
        /// </summary>
        [JsonProperty("individual-name")]
        public string IndividualName { get; set; }

        /// <summary>
        /// Account type.
        /// </summary>
        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        /// <summary>
        /// Routing Number
        /// </summary>
        [JsonProperty("routing-number")]
        public string RoutingNumber { get; set; }

        /// <summary>
        /// Bank account number.
        /// </summary>
        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Indicates if we should validate routig number and account number.
        /// </summary>
        [JsonProperty("validate-account")]
        public string ValidateAccount { get; } = bool.TrueString.ToLower();

        /// <summary>
        /// Check field.
        /// </summary>
        [JsonProperty("check-field")]
        public string CheckField { get; } = "purchase-order";

        /// <summary>
        /// The purchase order
        /// </summary>
        [JsonProperty("purchase-order")]
        public string PurchaseOrder { get; set; }
    }
}
