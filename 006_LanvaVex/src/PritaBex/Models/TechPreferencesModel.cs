/*
 * Bindable technician email templates: a subject and a body for invoices and for quotes. Each
 * setter stores the value and raises a change notification.
 */
using System.Xml.Serialization;
using MvvmCross.Core.ViewModels;

namespace PritaBex.Models
{
	public class TechPreferencesModel : MvxNotifyPropertyChanged
	{
        /// <summary>
        /// The fields start as empty strings, so readers get "" rather than null unless a caller
        /// assigns null explicitly.
        /// </summary>
        private string m_InvoiceEmailSubject = "";
        private string m_InvoiceEmailBody = "";
        private string m_QuoteEmailSubject = "";
        private string m_QuoteEmailBody = "";

        public string InvoiceEmailSubject
        {
            get { return m_InvoiceEmailSubject; }
            // The setters don't compare values, so assigning the same text still raises a
            // notification.
            set
            {
                m_InvoiceEmailSubject = value;
                RaisePropertyChanged(() => InvoiceEmailSubject);
            }
        }

        public string InvoiceEmailBody
        {
            get { return m_InvoiceEmailBody; }
            set
            {
                m_InvoiceEmailBody = value;
                RaisePropertyChanged(() => InvoiceEmailBody);
            }
        }      

        public string QuoteEmailSubject
        {
            get { return m_QuoteEmailSubject; }
            set
            {
                m_QuoteEmailSubject = value;
                RaisePropertyChanged(() => QuoteEmailSubject);
            }
        }

        public string QuoteEmailBody
        {
            get { return m_QuoteEmailBody; }
            set
            {
                m_QuoteEmailBody = value;
                RaisePropertyChanged(() => QuoteEmailBody);
            }
        }
	}
}
