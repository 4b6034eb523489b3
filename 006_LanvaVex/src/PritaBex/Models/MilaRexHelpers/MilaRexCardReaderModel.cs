/*
 * Event argument types for a card reader. One carries a status with a message, one the raw track
 * strings with DSN and KSN, and one card data with an expiry date.
 */
using System;


namespace PritaBex.Models.MilaRexHelpers
{
    public class MilaRexCardReaderStatusArgs : EventArgs
    {
        /// <summary>
        /// Message defaults to an empty string when omitted; all properties are fixed after
        /// construction by their private setters.
        /// </summary>
        public MilaRexCardReaderStatusArgs(MilaRexCardReaderStatus status, string message = "")
        {
            Status = status;
            Message = message;
        }

        public MilaRexCardReaderStatus Status { get; private set; }
        public string Message { get; private set; }
    }

    public class MilaRexCardReaderDataArgs : EventArgs
    {
        /// <summary>
        /// Values are stored exactly as passed, with no parsing and no null check.
        /// </summary>
        public MilaRexCardReaderDataArgs(string track1, string track2, string dsn, string ksn)
        {
            Track1 = track1;
            Track2 = track2;
            DSN = dsn;
            KSN = ksn;
        }

        public string Track1 { get; private set; }
        public string Track2 { get; private set; }
        public string DSN { get; private set; }
        public string KSN { get; private set; }
    }

    public class MilaRexClearentCardReaderDataArgs : EventArgs
    {
        public MilaRexClearentCardReaderDataArgs(string cardData, string expDate)
        {
            CardData = cardData;
            ExpDate = expDate;
        }

        public string CardData { get; private set; }
        public string ExpDate { get; private set; }
    }
}
