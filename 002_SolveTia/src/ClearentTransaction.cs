/*
 * Drives a hosted-payment-page card transaction. Callers fill the amount, order and key fields and
 * call Validate, then pass the return URL to Parse. Parse reads either a cancel flag or a Base64
 * result parameter, and deserializes the result into Response. GetQueryStringKeyValues and Decode
 * do the URL and Base64 work for Parse. When a card was stored, PrepareToSaveCard copies the
 * token, masked number, card type and expiry from that Response into this object's properties.
 * CardNameFromEnum maps gateway card-type names onto eType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolveTia.Clearent.Request;
using SolveTia.Clearent.Response;
using Newtonsoft.Json;
using System.Linq;

namespace SolveTia
{
    public class ClearentTransaction : ClearentTransactionBase
    {
        public ClearentTransaction()
        {
        }

        /// <summary>
        /// Required. Validate fails with "HPPPublicKey is required" when this is null or empty.
        /// </summary>
        public string HPPPublicKey { get; set; }

        public string ApiKey { get; set; }

        public string Description { get; set; }

        public bool EnableAvs { get; set; }

        public bool SaveCard { get; set; }

        /// <summary>
        /// Filled by PrepareToSaveCard. It comes from the token response when there is one,
        /// otherwise from the Id of the response link whose Rel is "token".
        /// </summary>
        public string TokenID { get; set; }

        /// <summary>
        /// CardNameFromEnum returns only Visa, MasterCard, AmericanExpress, Discover,
        /// OtherCreditCard or Other. This class never produces the remaining values.
        /// </summary>
        public enum eType
        {
            AmericanExpress,
            Cash,
            Check,
            DebitCard,
            Discover,
            ECheck,
            GiftCard,
            MasterCard,
            Other,
            OtherCreditCard,
            Visa
        }

        /// <summary>
        /// Holds a masked display string built by PrepareToSaveCard, not a full card number.
        /// </summary>
        public string CardNumber { get; set; }

        public string NameOnCard { get; set; }

        public string BillingZip { get; set; }

        /// <summary>
        /// Only the token-response branch of PrepareToSaveCard assigns this. The link branch leaves
        /// it unchanged.
        /// </summary>
        public string CreditCardAddress { get; set; }

        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// PrepareToSaveCard copies the gateway's expiry text here as it arrives. ExpireDate is not
        /// set by this class.
        /// </summary>
        public string ExpireDateAsString { get; set; }

        /// <summary>
        /// Read on every access, so a change to CLEARENT_URL takes effect without rebuilding the
        /// object. When the variable is unset, the sandbox gateway host is used.
        /// </summary>
        public string TransactionHost { get { return Environment.GetEnvironmentVariable("CLEARENT_URL") ?? "https://gateway-sb.clearent.net"; } }

        public bool IsMemorizedTx { get; set; }

        /// <summary>
        /// Set only by Parse, and only when the return URL carries a result parameter. On cancel or
        /// no result it keeps its previous value.
        /// </summary>
        public ClearentResponse Response { get; set; }

        /// <summary>
        /// Upper-cases the name and removes its spaces before parsing it against the response
        /// CardType enum, so "American Express" becomes "AMERICANEXPRESS". Names that fail to
        /// parse, and parsed types without a case below, return Other. Diners Club and JCB map to
        /// OtherCreditCard. A null name throws on ToUpper.
        /// </summary>
        public eType CardNameFromEnum(string cardType)
        {
            Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType ct;

            if (!Enum.TryParse<Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType>(cardType.ToUpper().Replace(" ", string.Empty), out ct))
                return eType.Other;

            switch (ct)
            {
                case Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType.VISA:
                    return eType.Visa;

                case Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType.MASTERCARD:
                    return eType.MasterCard;

                case Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType.AMERICANEXPRESS:
                    return eType.AmericanExpress;

                case Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType.DISCOVER:
                    return eType.Discover;

                case Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType.DINERSCLUB:
                    return eType.OtherCreditCard;

                case Clearent.Response.ClearentResponse.Constants.Payload.Transaction.CardType.JCB:
                    return eType.OtherCreditCard;

                default:
                    return eType.Other;
            }
        }

        /// <summary>
        /// Cancel is checked first, so a URL carrying both cancel and result counts as cancelled
        /// and Response is left alone. Returns true only when a result was decoded and
        /// deserialized. new Uri throws on a string that is not an absolute URI, and Decode throws
        /// on malformed Base64.
        /// </summary>
        public bool Parse(string s)
        {
            var queryDict = GetQueryStringKeyValues(new Uri(s));

            if (queryDict.ContainsKey("cancel"))
            {
                Cancelled = true;
                return false;
            }
            else if (queryDict.ContainsKey("result"))
            {
                var value = Decode(queryDict, "result");
                Response = JsonConvert.DeserializeObject<SolveTia.Clearent.Response.ClearentResponse>(value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the key, Base64-decodes its value and reads the bytes as UTF-8. A missing key
        /// is treated as empty input rather than null. GetQueryStringKeyValues has already padded
        /// the value to a multiple of four characters, which Convert.FromBase64String needs.
        /// </summary>
        static string Decode(Dictionary<string, string> values, string key)
        {
            Encoding encoding = new UTF8Encoding();
            Decoder utf8Decode = encoding.GetDecoder();

            string todecode;
            values.TryGetValue(key, out todecode);
            if (todecode == null)
                todecode = "";

            byte[] todecode_byte = Convert.FromBase64String(todecode);
            int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            string result = new String(decoded_char);

            return result;
        }

        /// <summary>
        /// Allows us to access 'query string' style parameters in the uri fragment. Used to parse the Url after the end user 
        /// has entered info (or canceled) on the Clearent HPP web form.
        /// </summary>
        /// <param name="uri">Uri with a fragment</param>
        /// <returns>Dictionary of key/value strings</returns>
        public Dictionary<string, string> GetQueryStringKeyValues(Uri uri)
        {
            Dictionary<string, string> kvpResult = new Dictionary<string, string>();
            // Reads Uri.Query, the part after '?'. It trims the leading '?' and splits the pairs
            // on '&'.
            var arrParams = uri.Query.TrimStart('?').Split('&');

            foreach (var item in arrParams)
            {
                // Splits on every '=', so only the text up to a second '=' is kept, and any
                // trailing Base64 padding is lost here and rebuilt on the next line. A piece
                // without '=' maps to an empty string. A repeated key keeps its last value.
                var arrSplit = item.Split('=');
                if (arrSplit.Length < 2) { kvpResult[arrSplit[0]] = string.Empty; continue; }
                // Re-pads the value to a multiple of four. A 10-character value gets (4 - 10 % 4)
                // % 4 = 2 '=' characters, while an 8-character value gets (4 - 0) % 4 = 0.
                arrSplit[1] += new string('=', (4 - arrSplit[1].Length % 4) % 4);
                kvpResult[arrSplit[0]] = arrSplit[1];
            }

            return kvpResult;
        }

        /// <summary>
        /// Function to sanity check the object to see if we should attempt to send this transaction
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // The checks run in order and stop at the first failure, so ErrorDescription holds
            // only that message. The order is amount parse, amount ceiling, OrderId, then
            // HPPPublicKey.
            ErrorDescription = "";

            double amt;
            // Amount is text here. Double.TryParse uses the current culture, and values above
            // MAXCHARGE are rejected while a value equal to it passes.
            if (Double.TryParse(this.Amount, out amt))
            {
                if (amt > MAXCHARGE)
                {
                    ErrorDescription = "Amount is above maximum allowed charge of " + MAXCHARGE.ToString();
                    return false;
                }
            }
            else
            {
                ErrorDescription = "The amount entered is invalid";
                return false;
            }

            if (String.IsNullOrEmpty(this.OrderId))
            {
                ErrorDescription = "Order ID is required";
                return false;
            }

            if (String.IsNullOrEmpty(HPPPublicKey))
            {
                ErrorDescription = "HPPPublicKey is required";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Used to extract card info after the card is successfully saved by Clearent.
        /// </summary>
        /// <param name="clearentResponse"></param>
        /// <returns>True if token information is valid and populated.</returns>
        public bool PrepareToSaveCard(ClearentResponse clearentResponse)
        {
            // Card details come from the payload's TokenResponse when it is present. Otherwise
            // they come from the transaction fields plus a "token" link.
            TokenResponse tr = clearentResponse.Payload.TokenResponse;

            string expDate;
            string lastFour;
            string cardType;

            if (tr == null)
            {
                // Rel is matched case-insensitively. A null Links list, or no such link, makes the
                // method return false with nothing assigned.
                var tokenLink = clearentResponse.Links?.FirstOrDefault(x => x.Rel.Equals("token", StringComparison.OrdinalIgnoreCase));

                if (tokenLink == null)
                    return false;

                expDate = clearentResponse.Payload.Transaction.ExpDate;
                lastFour = clearentResponse.Payload.Transaction.LastFour;
                TokenID = tokenLink.Id;
                cardType = clearentResponse.Payload.Transaction.CardType;
            }
            else
            {
                expDate = tr.ExpDate;
                lastFour = tr.LastFourDigits;
                TokenID = tr.TokenId;
                cardType = tr.CardType;
                CreditCardAddress = tr.AvsAddress;
            }

            // Example: card type "VISA" and last four "1234" give "VISA ************1234".
            CardNumber = $"{cardType} ************{lastFour}";
            CardNameFromEnum(cardType);
            ExpireDateAsString = expDate;

            return true;
        }
    }
}
