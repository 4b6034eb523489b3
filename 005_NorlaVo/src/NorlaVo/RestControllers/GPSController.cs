/*
 * Posts one GPS reading for a technician to the middle tier as a GPSLocationPostback message. It
 * follows the same single-tracked-transaction pattern as the other controllers, cancelling any
 * earlier tracked request first and clearing the field only if it is still its own. The reply body
 * is ignored.
 */
using NorlaVo.Communication;
using System;
using System.Threading.Tasks;
using SolveTia;
using System.Xml.Linq;

namespace NorlaVo.RestControllers
{
    public class GPSController : RestBaseController
    {
        #region Transaction and Requests

        private static ITransaction m_CurrentTransaction;

        public static void CancelTransaction()
        {
            CancelTransaction(m_CurrentTransaction);
        }

        public async static Task Add(string szTechID, double dblAltitude, Int32 iCourse, double dblLatitude,
                                     double dblLongitude, double dblSpeed, DateTime dtTimestamp, string eGpsType)
        {
            CancelTransaction(m_CurrentTransaction);
            ITransaction transaction = TransactionInstance();
            m_CurrentTransaction = transaction;

            XElement xeRequest = createEscmsg("GPSLocationPostback");

            xeRequest.Add(new XElement("TechID", szTechID));
            // The numeric values and the timestamp are passed to XElement as typed values, so LINQ
            // to XML writes them in its culture-independent XML format rather than through the
            // current culture.
            xeRequest.Add(new XElement("Altitude", dblAltitude));
            xeRequest.Add(new XElement("Course", iCourse));
            xeRequest.Add(new XElement("Latitude", dblLatitude));
            xeRequest.Add(new XElement("Longitude", dblLongitude));
            xeRequest.Add(new XElement("Speed", dblSpeed));
            xeRequest.Add(new XElement("Timestamp", dtTimestamp));
            xeRequest.Add(new XElement("GPSType", eGpsType));

            string szRequestXML = xeRequest.ToString(SaveOptions.DisableFormatting);

            try
            {
                // Only an exception means the postback failed; a completed call returns nothing.
                await m_CurrentTransaction.RunTransaction(szRequestXML, "GPSLocationPostbackResponse");

                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                return;
            }
            catch (Exception ex)
            {
                if (m_CurrentTransaction == transaction)
                    m_CurrentTransaction = null;

                throw ex;
            }
        }


        #endregion
    }
}
