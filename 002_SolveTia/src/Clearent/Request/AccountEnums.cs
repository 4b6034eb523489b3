/*
 * Account kinds and entry-class codes, sent upper-cased in check requests.
 */
namespace SolveTia.Clearent.Request
{
    public enum AccountType 
    { 
        Checking,
        Savings
    }

    public enum AccountHolderType
    {
        PPD,
        CCD
    }
}
