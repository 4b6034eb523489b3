/*
 * Builds a hosted card-sale request for the MerchantWare transport page and reads back its result.
 * Callers set credentials, amount and cardholder fields, call Validate, then send RequestParams to
 * the address from RequestURL. A result URL goes to Parse, which fills Success, Cancelled, Status,
 * ErrorDescription and card details from its query string. AVSDescription, CVVDescription and
 * CardNameFromEnum turn the parsed codes into text. BuildTransactionID and ParseTransactionID
 * encode and decode dispatch or prepay identifiers in TransactionID, which the request sends and
 * Parse reads back.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace SolveTia
{
    public class MerchantWareTransaction : TransactionBase
    {
        #region attributes

        /// <summary>
        /// Parse casts the numeric cardtype value straight to this enum, so declaration order sets
        /// the codes: UNKNOWN = 0, AMEX = 1, VISA = 4, CUP = 11. Reordering or inserting members
        /// changes how results are read.
        /// </summary>
        public enum eCardType
        {
            UNKNOWN,
            AMEX,
            DISCOVER,
            MASTERCARD,
            VISA,
            DEBIT,
            EBT,
            EGC,
            WEX,
            VOYAGER,
            JCB,
            CUP
        }

        /// <summary>
        /// Parse uses the same numeric cast here: UNKNOWN = 0, KEYED = 1, SWIPE = 2, AUTHORIZATION
        /// = 3.
        /// </summary>
        public enum eEntryType
        {
            UNKNOWN,
            KEYED,
            SWIPE,
            AUTHORIZATION
        }

        /// <summary>
        /// UseStaging and Mobile together choose one of four endpoint paths in RequestURL.
        /// </summary>
        public bool UseStaging { get; set; }
        public bool Mobile { get; set; }

        public string SiteID { get; set; }

        public string Key { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Validate compares this against MAXCHARGE, and RequestParams sends it in invariant
        /// culture. Parse checks it for zero, and a declined zero-amount result counts as success
        /// there.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Sent as ClerkID. Validate's error message calls it Clerk ID.
        /// </summary>
        public string TechID { get; set; }

        public string OrderNumber { get; set; }

        //The card holder's billing address
        public string CardholderAddress { get; set; }

        public string CardholderZip { get; set; }

        public string CardholderName { get; set; }

        public string ChargingCompanyName { get; set; }

        public string Product { get; set; }

        public string ProductVersion { get; set; }

        public string LogoLocation { get; set; }

        /// <summary>
        /// Sent only when non-empty, the same as LogoLocation and TransactionID.
        /// </summary>
        public string RedirectLocation { get; set; }

        //default "" – A unique identifier for this transaction that can be used later to reference the transaction. This value will be returned from the Response Web Service. If not transactionID, pass "" (empty string)
        public string TransactionID { get; set; }

        //true or false
        public bool ForceDuplicate { get; set; }

        public string RegisterNumber { get; set; } //Not used

        /// <summary>
        /// Parse stores the whole URL it was given here before examining it, even when it then
        /// returns false.
        /// </summary>
        public string ResultURL { get; set; }

        public string RefID { get; set; }

        public string AuthCode { get; set; }

        public eCardType CardType { get; set; }

        /// <summary>
        /// Filled from the cardnumber parameter by Parse, as received.
        /// </summary>
        public string ObfuscatedCardNumber { get; set; }

        public string ExpDate { get; set; }

        public eEntryType EntryType { get; set; }

        /// <summary>
        /// Reset to false at the start of each Parse. It takes the value of Success only when Parse
        /// gets through every parameter.
        /// </summary>
        public bool ValidResultParsed { get; set; }

        //Used for AVS verification
        public string AVSCode { get; set; }

        /// <summary>
        /// Maps the AVS code from Parse to text. A null or unlisted code gives "Unknown".
        /// </summary>
        public String AVSDescription()
        {
            switch (this.AVSCode)
            {
                case "X":
                    return "Exact: Address and nine-digit Zip match.";
                case "Y":
                    return "Yes: Address and five-digit Zip match";
                case "A":
                    return "Address: Address matches, Zip does not";
                case "Z":
                    return "5-digit Zip: 5-digit Zip matches, address doesn’t";
                case "W":
                    return "Whole Zip: 9-digit Zip matches, address doesn’t";
                case "N":
                    return "No: Neither address nor Zip matches";
                case "U":
                    return "Unavailable: Address information not available";
                case "G":
                    return "Unavailable: Address information not available for international transaction";
                case "R":
                    return "Retry: System unavailable or time-out";
                case "E":
                    return "Error: Transaction unintelligible for AVS or edit error found in the message that prevents AVS from being performed";
                case "S":
                    return "Not Supported: Issuer doesn’t support AVS service";
                case "B":
                    return "Street Match: Street addresses match for international transaction, but postal code doesn’t";
                case "C":
                    return "Street Address: Street addresses and postal code not verified for international transaction";
                case "D":
                    return "Match: Street addresses and postal codes match for international transaction";
                case "I":
                    return "Not Verified: Address Information not verified for International transaction";
                case "M":
                    return "Match: Street addresses and postal codes match for international transaction";
                case "P":
                    return "Postal Match: Postal codes match for international transaction, but street address doesn’t";
                case "O":
                    return "No response sent";
                case "5":
                    return "Invalid AVS response";
                default:
                    return "Unknown";
            }
        }

        //Used for CVV verification
        public string CVVCode { get; set; }

        /// <summary>
        /// Maps the cvv parameter stored by Parse to text. A null or unlisted code gives "Unknown".
        /// </summary>
        public String CVVDescription()
        {
            switch (this.CVVCode)
            {
                case "M":
                    return "CVV2/CVC2/CID Match";
                case "N":
                    return "CVV2/CVC2/CID No Match";
                case "P":
                    return "Not Processed";
                case "S":
                    return "Issuer indicates that the CV data should be present on the card, but the merchant has indicated that the CV data is not present on the card.";
                case "U":
                    return "Unknown / Issuer has not certified for CV or issuer has not provided Visa/MasterCard with the CV encryption keys.";
                case "X":
                    return "Server Provider did not respond";
                default:
                    return "Unknown";
            }
        }

        #endregion attributes

        #region constructor

        /// <summary>
        /// Gives every string sent by RequestParams a non-null value, which matters because
        /// Uri.EscapeDataString throws on null. Product gets a default name while the other strings
        /// start empty.
        /// </summary>
        public MerchantWareTransaction()
        {
            UseStaging = false;
            ForceDuplicate = false;
            Mobile = false;

            this.Product = "Electronic Service Control";
            SiteID = "";
            Key = "";
            Name = "";
            ProductVersion = "";
            TechID = "";
            OrderNumber = "";
            CardholderAddress = "";
            CardholderZip = "";
            CardholderName = "";
            ChargingCompanyName = "";
            LogoLocation = "";
            RedirectLocation = "";
            TransactionID = "";
            RegisterNumber = "";
        }

        #endregion constructor

        #region method

        /// <summary>
        /// MERCHANTWARE_URL replaces only the host. The path still depends on the flags: staging
        /// uses /transportweb/ paths and production uses /v2/ paths, each with a mobile or web
        /// page. With the variable set, UseStaging still changes the path.
        /// </summary>
        public string RequestURL()
        {
            if (this.UseStaging)
            {
                if (this.Mobile)
                {
                    return (Environment.GetEnvironmentVariable("MERCHANTWARE_URL") ?? "https://staging.merchantware.net") + "/transportweb/transportmobile.aspx";
                }
                else
                {
                    return (Environment.GetEnvironmentVariable("MERCHANTWARE_URL") ?? "https://staging.merchantware.net") + "/transportweb/transportweb.aspx";
                }
            }
            else
            {
                if (this.Mobile)
                {
                    return (Environment.GetEnvironmentVariable("MERCHANTWARE_URL") ?? "https://transport.merchantware.net") + "/v2/transportmobile.aspx";
                }
                else
                {
                    return (Environment.GetEnvironmentVariable("MERCHANTWARE_URL") ?? "https://transport.merchantware.net") + "/v2/transportweb.aspx";
                }
            }
        }

        /// <summary>
        /// Display names for eCardType. An undefined value, such as one cast from an out-of-range
        /// number in Parse, gives an empty string.
        /// </summary>
        public string CardNameFromEnum(eCardType e)
        {
            switch (e)
            {
                case eCardType.AMEX:
                    return "AMEX";
                case eCardType.CUP:
                    return "CUP";
                case eCardType.DEBIT:
                    return "DEBIT";
                case eCardType.DISCOVER:
                    return "Discover";
                case eCardType.EBT:
                    return "EBT";
                case eCardType.EGC:
                    return "EGC";
                case eCardType.JCB:
                    return "JCB";
                case eCardType.MASTERCARD:
                    return "Master Card";
                case eCardType.UNKNOWN:
                    return "UNKNOWN";
                case eCardType.VISA:
                    return "Visa";
                case eCardType.VOYAGER:
                    return "VOYAGER";
                case eCardType.WEX:
                    return "WEX";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Function to sanity check the object to see if we should attempt to send this transaction
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // The checks stop at the first failure, whose message alone stays in ErrorDescription.
            // The order is ceiling, order number, site ID, key, name, then clerk ID.
            this.ErrorDescription = "";

            // Only the upper bound is checked, and an amount equal to MAXCHARGE passes.
            if (this.Amount > MAXCHARGE)
            {
                this.ErrorDescription = "Amount is above maximum allowed charge of " + MAXCHARGE.ToString();
                return false;
            }

            if (String.IsNullOrEmpty(this.OrderNumber))
            {
                this.ErrorDescription = "Order Number is required";
                return false;
            }

            if (String.IsNullOrEmpty(this.SiteID))
            {
                this.ErrorDescription = "Site ID is required";
                return false;
            }

            if (String.IsNullOrEmpty(this.Key))
            {
                this.ErrorDescription = "Key is required";
                return false;
            }

            if (String.IsNullOrEmpty(this.Name))
            {
                this.ErrorDescription = "Name is required";
                return false;
            }

            if (String.IsNullOrEmpty(this.TechID))
            {
                this.ErrorDescription = "Clerk ID is required";
                return false;
            }

            return true;
        }

        public string RequestParams()
        {
            Encoding encode = System.Text.UTF8Encoding.UTF8;

            StringBuilder sbRequestParams = new StringBuilder();
            sbRequestParams.Append("SiteID=");
            // SiteID is appended unescaped, unlike every value after it, so it has to be valid
            // query text already.
            sbRequestParams.Append(this.SiteID);
            sbRequestParams.Append("&Key=");
            sbRequestParams.Append(Uri.EscapeDataString(this.Key));
            sbRequestParams.Append("&Name=");
            sbRequestParams.Append(Uri.EscapeDataString(this.Name));
            sbRequestParams.Append("&TransType=SALE");
            sbRequestParams.Append("&Amount=");
            // Invariant culture keeps '.' as the decimal separator on any machine locale, so 12.5
            // is sent as "12.5". Double.ToString drops trailing zeros, so 12.50 is also sent as
            // "12.5".
            sbRequestParams.Append(Uri.EscapeDataString(this.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            sbRequestParams.Append("&ClerkID=");
            sbRequestParams.Append(Uri.EscapeDataString(this.TechID));
            sbRequestParams.Append("&OrderNumber=");
            sbRequestParams.Append(Uri.EscapeDataString(this.OrderNumber));
            sbRequestParams.Append("&AddressLine1=");
            sbRequestParams.Append(Uri.EscapeDataString(this.CardholderAddress));
            sbRequestParams.Append("&Zip=");
            sbRequestParams.Append(Uri.EscapeDataString(this.CardholderZip));
            sbRequestParams.Append("&Cardholder=");
            sbRequestParams.Append(Uri.EscapeDataString(this.CardholderName));
            sbRequestParams.Append("&DBA=");
            sbRequestParams.Append(Uri.EscapeDataString(this.ChargingCompanyName));
            sbRequestParams.Append("&SoftwareName=");
            sbRequestParams.Append(Uri.EscapeDataString(this.Product));
            sbRequestParams.Append("&SoftwareVersion=");
            sbRequestParams.Append(Uri.EscapeDataString(this.ProductVersion));
            // Optional fields are left out entirely when null or empty rather than sent blank.
            if (!String.IsNullOrEmpty(this.LogoLocation))
            {
                sbRequestParams.Append("&LogoLocation=");
                sbRequestParams.Append(Uri.EscapeDataString(this.LogoLocation));
            }

            if (!String.IsNullOrEmpty(this.RedirectLocation))
            {
                sbRequestParams.Append("&RedirectLocation=");
                sbRequestParams.Append(Uri.EscapeDataString(this.RedirectLocation));
            }

            if (!String.IsNullOrEmpty(this.TransactionID))
            {
                sbRequestParams.Append("&TransactionID=");
                sbRequestParams.Append(Uri.EscapeDataString(this.TransactionID));
            }

            // Sent only when true. False is expressed by leaving the parameter out.
            if (this.ForceDuplicate)
                sbRequestParams.Append("&ForceDuplicate=TRUE");

            return sbRequestParams.ToString();
        }

        public bool Parse(string s)
        {
            // Resets the result flags and text so they don't carry over from an earlier Parse.
            // Fields not reset here, such as RefID or AuthCode, keep their earlier values when the
            // URL lacks them.
            ErrorDescription = "";
            ValidResultParsed = false;
            Success = false;
            Cancelled = false;

            try
            {
                ResultURL = s;

                // A URL that still names the web request page is treated as having no result yet.
                // It returns false without reading any parameters.
                if (s.Contains("transportweb.aspx"))
                {
                    return false;
                }

                // Takes the text between the first and second '?', so anything after a second '?'
                // is dropped. A URL without '?' throws here and lands in the catch, which returns
                // false with the exception message in ErrorDescription.
                string[] urlParams = s.Split('?')[1].Split('&');

                foreach (string param in urlParams)
                {
                    // Splits on the first '=' only, so values containing '=' stay whole. Pieces
                    // with no '=' are skipped.
                    string[] onePart = param.Split(new[] { '=' }, 2);
                    if (onePart.Length < 2) continue;
                    string key = onePart[0];
                    string val = Uri.UnescapeDataString(onePart[1]);

                    // Keys match case-insensitively through ToLower. Unknown keys are ignored.
                    switch (key.ToLower())
                    {
                        case "status":
                            Status = val;

                            // Substring tests on the upper-cased status: APPROVED sets Success,
                            // and USER_CANCELLED or ERROR sets Cancelled. These flags are only
                            // ever set to true here, so a repeated status parameter cannot clear
                            // them.
                            if (val.ToUpper().Contains("APPROVED"))
                                Success = true;
                            if (val.ToUpper().Contains("USER_CANCELLED"))
                                Cancelled = true;
                            if (val.ToUpper().Contains("ERROR"))
                                Cancelled = true;

                            //OK to be declined when the amount is actually zero
                            if (Amount == 0 && val.ToUpper().Contains("DECLINED"))
                                Success = true;

                            // Parameter order matters here. A status arriving after errorfields
                            // replaces the errorfields text with the status when unsuccessful,
                            // while errorfields arriving later replaces the status text.
                            if (!Success)
                            {
                                ErrorDescription = Status;
                            }
                            break;
                        case "errorfields":
                            //description automatically has status value when status is not approved
                            ErrorDescription = val;
                            // A bare LOGIN value, in any case, is replaced with a credentials
                            // message. Other values are kept as sent.
                            if (ErrorDescription.ToUpper() == "LOGIN")
                            {
                                ErrorDescription = "Unable to login. Please check your Merchant Warehouse credentials";
                            }
                            break;
                        case "refid":
                            RefID = val;
                            break;
                        case "authcode":
                            AuthCode = val;
                            break;
                        case "cardnumber":
                            ObfuscatedCardNumber = val; ;
                            break;
                        case "expdate":
                            ExpDate = val;
                            break;
                        case "avs":
                            AVSCode = val;
                            break;
                        case "cvv":
                            CVVCode = val;
                            break;
                        case "cardtype":
                            try
                            {
                                // Convert.ToInt16 reads the numeric code, so "4" becomes VISA.
                                // Non-numeric text throws and is swallowed, leaving CardType
                                // unchanged. A number outside the enum still casts, giving an
                                // undefined value.
                                this.CardType = (eCardType)Convert.ToInt16(val);
                            }
                            catch
                            {
                                //couldn't convert to int
                            }
                            break;
                        case "entrytype":
                            try
                            {
                                // Handled the same way as cardtype, but against eEntryType.
                                this.EntryType = (eEntryType)Convert.ToInt16(val);
                            }
                            catch
                            {
                                //couldn't convert to int
                            }
                            break;
                        case "transactionid":
                            // Replaces the TransactionID sent with the request with the value
                            // echoed back.
                            this.TransactionID = val;
                            break;
                        case "zipcode":
                            this.CardholderZip = val;
                            break;
                        case "address":
                            this.CardholderAddress = val;
                            break;
                        case "cardholder":
                            this.CardholderName = val; ;
                            break;
                        default:
                            //do nothing, don't care about other values
                            break;
                    }
                }

                // Reached only when every parameter was processed. An exception leaves
                // ValidResultParsed false from the reset above.
                ValidResultParsed = Success;
                return Success;
            }
            catch (Exception ex)
            {
                ErrorDescription = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// The dispatch form wins when both dispatchNo and counter are non-empty, e.g. "123" and
        /// "2" give "MOBDISP-123_CTR:2". Otherwise customer and location numbers are required:
        /// "45", "6", server "7" and tech "8" give "MOBPREPAY-45-6-7-8". serverId and techId are
        /// not checked and may be empty. With neither pair present, a plain Exception is thrown.
        /// </summary>
        public static string BuildTransactionID(string dispatchNo, string counter, string custNo, string locNo, string serverId, string techId)
        {
            if (!String.IsNullOrEmpty(dispatchNo) && !String.IsNullOrEmpty(counter))
            {
                return "MOBDISP-" + dispatchNo + "_CTR:" + counter;
            }
            else if (!String.IsNullOrEmpty(custNo) && !String.IsNullOrEmpty(locNo))
            {
                return "MOBPREPAY-" + custNo + "-" + locNo + "-" + serverId + "-" + techId;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Reverses BuildTransactionID. It fills only the ref arguments whose group matched and
        /// leaves the rest as the caller passed them. The patterns accept digits only, so an id
        /// with non-numeric parts or an empty server or tech part matches nothing and changes
        /// nothing. Prefix checks are case-sensitive, and any exception, such as one from a null
        /// id, is swallowed.
        /// </summary>
        public static void ParseTransactionID(string transactionId, ref string dispatchNo, ref string counter, ref string custNo, ref string locNo, ref string serverId, ref string techId)
        {
            try
            {
                if (transactionId.StartsWith("MOBDISP"))
                {
                    // Example: "MOBDISP-123_CTR:2" sets dispatchNo to "123" and counter to "2".
                    // Text after the pattern is ignored.
                    Regex regEx = new Regex("MOBDISP\\-(?<dispatch>\\d+)_CTR\\:(?<counter>\\d+)");
                    Match matches = regEx.Match(transactionId);

                    if (matches.Groups["dispatch"].Success)
                    {
                        dispatchNo = matches.Groups["dispatch"].Value;
                    }

                    if (matches.Groups["counter"].Success)
                    {
                        counter = matches.Groups["counter"].Value;
                    }
                }
                else if (transactionId.StartsWith("MOBPREPAY"))
                {
                    Regex regEx = new Regex("MOBPREPAY\\-(?<custno>\\d+)\\-(?<locno>\\d+)\\-(?<serverid>\\d+)-(?<techid>\\d+)");
                    Match matches = regEx.Match(transactionId);

                    if (matches.Groups["custno"].Success)
                    {
                        custNo = matches.Groups["custno"].Value;
                    }

                    if (matches.Groups["locno"].Success)
                    {
                        locNo = matches.Groups["locno"].Value;
                    }

                    if (matches.Groups["serverid"].Success)
                    {
                        serverId = matches.Groups["serverid"].Value;
                    }

                    if (matches.Groups["techid"].Success)
                    {
                        techId = matches.Groups["techid"].Value;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
#endregion
