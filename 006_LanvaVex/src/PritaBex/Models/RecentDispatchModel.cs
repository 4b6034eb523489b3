/*
 * SQLite row for a recent dispatch, holding the promised date and time, the invoice and the sales
 * totals.
 */
using System;
using SQLite;
using System.Xml.Serialization;

namespace PritaBex.Models
{
    public class RecentDispatchModel
    {
        #region Properties

        /// <summary>
        /// Primary key, so no two rows can share a DispatchID.
        /// </summary>
        [PrimaryKey]
        public string DispatchID { get; set; }
        public string DispatchNo { get; set; }
        public string Counter { get; set; }
        public string LocName { get; set; }
        public string PromDate { get; set; }
        public string PromTime { get; set; }
        /// <summary>
        /// Joins the date and the time with one space; when both are null the result is a lone
        /// space.
        /// </summary>
        public string PromDateTime {
            get
            {
                return this.PromDate + " " + this.PromTime;
            }
        }
        public DateTime Timestamp { get; set; }
        public string Invoice { get; set; }
        public double SalesTotal { get; set; }
        public double SalesTotalTax { get; set; }
        public string EmailAddress { get; set; }

        #endregion
        
    }
}
