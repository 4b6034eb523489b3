namespace SolveTia.Clearent.Request
{
    /// <summary>
    /// Gets the view model necessary to convert to a clearent check transaction.
    /// </summary>
    public class CheckTransactionModel : ClearentTransactionBase
    {        
        public string RoutingNumber { get; set; }
       
        public string AccountNumber { get; set; }
        
        public AccountType AccountType { get; set; }
                
        public AccountHolderType AccountHolderType { get; set; }
        
        public string CustomerName { get; set; }
       
        public string ExternalOrderId { get; set; }
    }
}
