/*
 * Shared plumbing for the static REST controllers: process-wide settings (credentials, transaction
 * kind, compression flag), a factory and cancel helper for transactions, XML request building,
 * response parsing, and lenient converters from element text to numbers and booleans. A controller
 * call runs RequestWithParameters, which wraps XmlSerializer output in the envelope from
 * createEscmsg. It sends that string through a TransactionInstance and then turns the reply into a
 * model with GetResponseObject. All state is static and shared by every derived controller, so
 * Credentials in particular must be set before any request is built.
 */
using SolveTia;
using SolveTia.Models;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace NorlaVo.RestControllers
{
    public abstract class RestBaseController
    {
        private static CredentialsModel m_Credentials;
        /// <summary>
        /// createEscmsg reads Credentials.UserName and SettingsController reads TechNo, so building
        /// a request while this is null throws.
        /// </summary>
        public static CredentialsModel Credentials
        {
            get { return m_Credentials; }
            set { m_Credentials = value; }
        }

        public static string ConnectionServerVersion { get; set; }
        
        public enum TransactionTypeEnum
        {
            MSHttpClientLib,
            HttpWebClient
        }

        /// <summary>
        /// TransactionInstance returns an HttpWebClientTransaction for HttpWebClient, the default,
        /// and throws for any other value.
        /// </summary>
        private static TransactionTypeEnum _transactionType = TransactionTypeEnum.HttpWebClient;
        public static TransactionTypeEnum TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        /// <summary>
        /// When true, createEscmsg adds an empty compress element to every envelope.
        /// </summary>
        private static bool _toCompress = true;
        public static bool ToCompress
        {
            get { return _toCompress; }
            set { _toCompress = value; }
        }
        /// <summary>
        /// Each call returns a new object, so controllers can cancel an old transaction without
        /// affecting the next one.
        /// </summary>
        public static ITransaction TransactionInstance()
        {
            switch (TransactionType)
            {
                case TransactionTypeEnum.HttpWebClient:
                    return new HttpWebClientTransaction();
                default:
                    throw new Exception("Invalid transaction type");
            }
        }

        /// <summary>
        /// Null is ignored and any exception from cancelling is swallowed, so a controller can
        /// always go on to start its next request.
        /// </summary>
        public static void CancelTransaction(ITransaction transaction)
        {
            if (transaction != null)
            {
                try
                {
                    transaction.CancelTransaction();
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Builds escmsg with the action attribute, an optional compress element, then UserName, in
        /// that order. Callers append Params and any extra field after these.
        /// </summary>
        protected static XElement createEscmsg(string szAction)
        {
            XElement escmsg = new XElement("escmsg");
            escmsg.Add(new XAttribute("action", szAction));
            
            if (ToCompress)
            {
                XElement compress = new XElement("compress");
                escmsg.Add(compress);
            }

            // Add UserName element from available properties
            XElement userNameElement = new XElement("UserName", Credentials.UserName);
            escmsg.Add(userNameElement);

            return escmsg;
        }

        /// <summary>
        /// Returns the element's text, with all descendant text joined. A null element gives an
        /// empty string, which the numeric converters treat as zero.
        /// </summary>
        protected static string XElementToString(XElement objElement)
        {
            try
            {
                return objElement == null ? "" : objElement.Value.ToString();
            }
            catch
            {
                return "";
            }

        }
        /// <summary>
        /// Parses with the invariant culture, so "1.5" reads as 1.5 whatever the device locale;
        /// empty or unparsable text such as "abc" gives 0.
        /// </summary>
        public static decimal XElementToDecimal(XElement objElement)
        {
            try
            {
                string szValue = XElementToString(objElement);
                if (string.IsNullOrEmpty(szValue))
                    return 0.0M;
                else
                    return Convert.ToDecimal(szValue, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0.0M;
            }
        }

        public static double XElementToDouble(XElement objElement)
        {
            try
            {
                string szValue = XElementToString(objElement);
                if (string.IsNullOrEmpty(szValue))
                    return 0;
                else
                    return Convert.ToDouble(szValue, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Parses with the current culture; text such as "12.5" or values beyond the Int32 range
        /// throw inside and return 0.
        /// </summary>
        public static int XElementToInteger(XElement objElement)
        {
            try
            {
                string szValue = XElementToString(objElement);
                if (string.IsNullOrEmpty(szValue))
                    return 0;
                else
                    return Convert.ToInt32(szValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A null element reads as "false". Text is lowercased, so "TRUE" gives true, and "-1" is
        /// mapped to true. Other text such as "1" or "yes" makes Convert.ToBoolean throw, which is
        /// caught and returns false.
        /// </summary>
        public static bool XElementToBoolean(XElement objElement)
        {
            try
            {
                string szValue = ((objElement == null) ? "false" : objElement.Value.ToString()).ToLower();
                if (szValue == "-1")
                    szValue = "true";
                if (string.IsNullOrEmpty(szValue) || (szValue == "false"))
                    return false;
                else
                    return Convert.ToBoolean(szValue);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The serialized parameters become the text of a Params element, so LINQ to XML escapes
        /// them and they travel as one string, not as child elements. The envelope is returned on
        /// one unindented line.
        /// </summary>
        protected static string RequestWithParameters<T>(string Request, T parameters)
        {
            StringBuilder sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb))
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(writer, parameters);
            }

            // Create request core
            XElement xRequest = createEscmsg(Request);

            // Add parameters
            xRequest.Add(new XElement("Params", sb.ToString()));

            return xRequest.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Same as the two-argument form, plus one extra element after Params when
        /// additionalFieldName is non-empty, such as the Tech element SettingsController adds.
        /// </summary>
        protected static string RequestWithParameters<T>(string Request, T parameters, string additionalFieldName, string additionalFieldValue)
        {
            StringBuilder sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb))
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(writer, parameters);
            }

            // Create request core
            XElement xRequest = createEscmsg(Request);

            // Add parameters
            xRequest.Add(new XElement("Params", sb.ToString()));

            if(!string.IsNullOrEmpty(additionalFieldName))
                xRequest.Add(new XElement(additionalFieldName, additionalFieldValue));

            return xRequest.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Expects res.Response to have a first child node. That node is written to text and
        /// re-read, and a root T cannot take raises RestInvalidResponseException.
        /// </summary>
        protected static T GetResponseObject<T>(Communication.MiddleTierResponse res)
        {
            using (var reader = XmlReader.Create(new StringReader(res.Response.FirstNode.ToString())))
            {
                var xmlSerializer = new XmlSerializer(typeof(T));

                if (!xmlSerializer.CanDeserialize(reader))
                {
                    throw new RestInvalidResponseException("Unable to parse response");
                }

                return (T)xmlSerializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Passing this empty-prefix mapping to XmlSerializer.Serialize keeps the xsi and xsd
        /// declarations off the root element.
        /// </summary>
        protected static XmlSerializerNamespaces GetXmlSerializerNamespaces()
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            return namespaces;
        }

        /// <summary>
        /// Uppercases the first letter of each space-separated word and lowercases the rest.
        /// Splitting on single spaces keeps runs of spaces: "hELLO  world" becomes "Hello  World"
        /// because the empty word between them still adds a separator.
        /// </summary>
        protected static string ProperCase(string szSource)
        {
            if (string.IsNullOrEmpty(szSource))
                return "";

            string szProper = "";
            foreach (string szWord in szSource.Split(' '))
            {
                string szProperWord = "";
                if (szWord.Length > 0)
                {
                    szProperWord = szWord.Substring(0, 1).ToUpper() + szWord.Substring(1, szWord.Length - 1).ToLower();
                }
                if (szProper.Length > 0)
                    szProper += " ";
                szProper += szProperWord;
            }

            return szProper;
        }
    }
}
