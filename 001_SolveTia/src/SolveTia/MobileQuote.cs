/*
 * Adds a change-notifying salesman name to the invoicing base; CopyFrom copies that name first and
 * then hands the rest of the copy to the base class.
 */
using System;

namespace SolveTia
{
    public class MobileQuote : MobileInvoicingBase
    {
        [System.ComponentModel.DefaultValue("")]
        public string SalesmanName
        {
            get { return m_szSalesmanName; }
            set
            {
                m_szSalesmanName = value;
                RaisePropertyChanged(() => SalesmanName);
            }
        }
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        protected string m_szSalesmanName = "";

        public void CopyFrom(MobileQuote quote)
        {
            try
            {
                SalesmanName = quote.SalesmanName;
                base.CopyFrom(quote);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
