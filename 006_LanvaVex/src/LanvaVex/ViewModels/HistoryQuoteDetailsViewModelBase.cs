/*
 * Shows a quote's details taken from the app's current invoicing object, and offers edit, download
 * and email actions. Init keeps the quote ID for the edit and email hooks. Start then replaces the
 * placeholder model with the global current invoicing base, cast to MobileQuote. The helper flags
 * report whether the sales, accepted and not-accepted lists are empty, and whether a signature
 * exists, for the view to bind to.
 */
using SolveTia;
using MvvmCross.Core.ViewModels;
using System;
using System.Windows.Input;
using GarviLio.Core;

namespace LanvaVex.ViewModels
{
    public class HistoryQuoteDetailsViewModelBase : RenbedorViewModel
    {
        #region Fields

        string _quoteID;

        #endregion

        /// <summary>
        /// Starts as an empty quote, so bindings and helper getters have an object to read before
        /// Start replaces it.
        /// </summary>
        MobileQuote m_Model = new MobileQuote();

        #region Public Methods

        public void Init(string QuoteNo)
        {
            _quoteID = QuoteNo;
        }

        public override void Start()
        {
            base.Start();

            // The cast throws if the current invoicing object is not a MobileQuote.
            Model = (MobileQuote)GarviLio.Core.Globals.GetCurrentInvoicingBase();
            Model.Sales = Model.Sales;

            // Totals change notifications are raised on the main thread once the new model is in
            // place.
            InvokeOnMainThread(() =>
            {
                Model.RaiseTotalsChanged();
            });

            ShowPrices = GarviLio.Core.Globals.MobileSettings.ShowPrices;
        }

        /// <summary>
        /// Raises the totals notifications again each time the view appears, so the displayed
        /// totals track the model.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (Model != null)
                        Model.RaiseTotalsChanged();
                });
            }
        }

        #endregion

        #region Properties

        public MobileQuote Model
        {
            get { return m_Model; }
            private set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
                // MobileInvoicingBase is the same object viewed as its base type, so it is
                // notified together with Model.
                RaisePropertyChanged(() => MobileInvoicingBase);
            }
        }

        public MobileInvoicingBase MobileInvoicingBase
        {
            get { return Model; }
        }

        #endregion

        #region Commands

        public ICommand EditQuoteCommand
        {
            get
            {
				return new MvxCommand (() =>
				{
					NavigateIntoQuoteEditDetailsViewModel(_quoteID);
				});
            }
        }

        public ICommand DownloadQuoteCommand
        {
            get
            {
				return new MvxCommand (() =>
				{
					// Joins invoice, customer and location with colons. For example, invoice Q100,
					// customer C7 and location L2 give "Q100:C7:L2".
					string id = Model.Invoice + ":" + Model.CustNo + ":" + Model.LocNo;
					NavigateIntoDocumentDownloadViewModel(id);
				});
            }
        }

        public ICommand EmailQuoteCommand
        {
            get
            {
				return new MvxCommand (() =>
				{
					NavigateIntoQuoteEmailViewModel(_quoteID);
				});
            }
        }

        #endregion

        #region Helpers

        public bool IsSalesListEmpty
        {
            get { return Model.Sales == null || Model.Sales.Count == 0; }
        }

        public bool IsSalesdListNotEmpty
        {
            get { return Model.Sales != null && Model.Sales.Count > 0; }
        }

        public bool IsAcceptedSalesListEmpty
        {
            get { return Model.AcceptedSales == null || Model.AcceptedSales.Count == 0; }
        }

        public bool IsAcceptedSalesdListNotEmpty
        {
            get { return Model.AcceptedSales != null && Model.AcceptedSales.Count > 0; }
        }

        public bool IsNotAcceptedSalesListEmpty
        {
            get { return Model.NotAcceptedSales == null || Model.NotAcceptedSales.Count == 0; }
        }

        public bool IsNotAcceptedSalesdListNotEmpty
        {
            get { return Model.NotAcceptedSales != null && Model.NotAcceptedSales.Count > 0; }
        }

        public bool IsAuthorized
        {
            get
            {
                // A quote counts as authorized when it has any non-empty signature value.
                return !String.IsNullOrEmpty(Model.AuthorizationSignature);
            }
        }

        #endregion

		#region Navigation

		/// <summary>
		/// Empty hooks for subclasses to override with platform navigation.
		/// </summary>
		public virtual void NavigateIntoQuoteEmailViewModel(string quoteID)
		{
		}

		public virtual void NavigateIntoQuoteEditDetailsViewModel(string quoteID)
		{
		}

		public virtual void NavigateIntoDocumentDownloadViewModel(string id)
		{
		}

		#endregion
	}
}
