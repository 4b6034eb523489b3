/*
 * Displays the invoice held as the current invoicing base in Globals. Start casts it to
 * MobileInvoice, adds up its payment amounts and copies the global ShowPrices setting. Boolean
 * properties report whether each sales list is empty for view bindings, with null counting as
 * empty.
 */
using GarviLio.Core;
using SolveTia;

namespace LanvaVex.ViewModels
{
    public class HistoryInvoiceDetailsViewModelBase : RenbedorViewModel
    {
        #region ATTRIBUTES

        /// <summary>
        /// Starts as an empty invoice so bindings read a non-null model before Start replaces it.
        /// </summary>
        private MobileInvoice m_Model = new MobileInvoice();
        private string m_InvoiceNo;
        #endregion

        public void Init(string InvoiceNo)
        {
            m_InvoiceNo = InvoiceNo;
        }

        public override void Start()
        {
            base.Start();

            // A direct cast: a null result stays null, but any other type throws
            // InvalidCastException.
            Model = (MobileInvoice)Globals.GetCurrentInvoicingBase();

            // Calculate the payment total.
            if (null != Model)
            {
                // Adds onto the current PaymentsTotal; payments of 10 and 15 on a total of 0 give
                // 25.
                foreach(var p in Model.Payments)
                {
                    Model.PaymentsTotal += p.Amount;
                }
            }

            this.ShowPrices = Globals.MobileSettings.ShowPrices;
            
        }

        #region PROPERTIES
        public MobileInvoice Model
        {
            get { return m_Model; }
            private set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
                // MobileInvoicingBase returns the same object, so both are raised together.
                RaisePropertyChanged(() => MobileInvoicingBase);
            }
        }

        public MobileInvoicingBase MobileInvoicingBase
        {
            get { return Model; }
        }

        /// <summary>
        /// Each Is…Empty property is the exact negation of its matching NotEmpty property.
        /// </summary>
        public bool IsSalesListEmpty
        {
            get
            {
                return (Model.Sales == null || Model.Sales.Count == 0);
            }
        }

        public bool IsSalesdListNotEmpty
        {
            get
            {
                return (Model.Sales != null && Model.Sales.Count > 0);
            }
        }

        public bool IsAcceptedSalesListEmpty
        {
            get
            {
                return Model.AcceptedSales == null || Model.AcceptedSales.Count == 0;
            }
        }

        public bool IsAcceptedSalesdListNotEmpty
        {
            get
            {
                return Model.AcceptedSales != null && Model.AcceptedSales.Count > 0;
            }
        }

        public bool IsNotAcceptedSalesListEmpty
        {
            get
            {
                return Model.NotAcceptedSales == null || Model.NotAcceptedSales.Count == 0;
            }
        }

        public bool IsNotAcceptedSalesdListNotEmpty
        {
            get
            {
                return Model.NotAcceptedSales != null && Model.NotAcceptedSales.Count > 0;
            }
        }

        /// <summary>
        /// True when any signature string is present.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                return !string.IsNullOrEmpty(Model.AuthorizationSignature);
            }
        }
        #endregion
    }
}
