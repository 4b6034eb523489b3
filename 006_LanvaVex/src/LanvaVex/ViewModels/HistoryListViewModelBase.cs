/*
 * Lists a customer location's history in pages (blocks) from HistoryController and opens the
 * detail record for a tapped item. Init stores the customer and location and requests block 0.
 * ShowMoreCommand appends the next block, and RefreshCommand reloads from block 0. Both paths
 * share m_Block and step it back when a request fails, so the next request asks for the same block
 * again. Selecting an item loads the full record and stores it in Globals.MobileDispatches. It
 * persists that state and then calls a virtual navigation hook, which subclasses override to show
 * the matching details view.
 */
using System;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Windows.Input;
using NorlaVo.RestControllers;
using SolveTia;
using SolveTia.Models;

using GarviLio.Core;

namespace LanvaVex.ViewModels
{
	public class HistoryListViewModelBase : RenbedorViewModel
	{
		#region Fields

		/// <summary>
		/// Customer and location numbers from Init, sent with every list request.
		/// </summary>
		private string m_CustNo;
		private string m_LocNo;
			
		/// <summary>
		/// Zero-based index of the last block requested. It only changes through ShowMoreCommand,
		/// RefreshCommand and the failure rollback.
		/// </summary>
		private int m_Block;
		private HistoryModel m_Model;
		private bool m_ShowMore;
		private bool isRefreshBusy;

		#endregion

		#region Public Methods

		/// <summary>
		/// Must be called before the commands are used, since every request relies on the stored
		/// customer and location numbers.
		/// </summary>
		public void Init(string CustNo, string LocNo)
		{
			m_CustNo = CustNo;
			m_LocNo = LocNo;
			RequestMore ();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Fetches block m_Block. The first result becomes Model, which raises the empty-flag
		/// notifications. Later results are added to the existing Items on the main thread, and
		/// More is taken from the newest page. Errors are caught here because the method is async
		/// void and its caller cannot observe them.
		/// </summary>
		private async void RequestMore()
		{
			// Hides the "more" control while a request is in flight, so the block cannot be
			// advanced twice.
			ShowMore = false;

			IsBusy = true;
			try
			{
				var Model = await HistoryController.List(m_CustNo, m_LocNo, m_Block);
				if (this.Model == null)
					this.Model = Model;
				else
				{
					InvokeOnMainThread(() => 
					{
						foreach (var item in Model.Items)
							this.Model.Items.Add (item);
					});
					this.Model.More = Model.More;
				}

				ShowMore = this.Model.More;
			}
			catch(Exception ex)
			{
				// Undoes the increment made by ShowMoreCommand. For example, a failed request for
				// block 2 leaves m_Block at 1, so the next tap asks for block 2 again. The clamp
				// keeps a failed first request at 0.
				m_Block--;
				if (m_Block < 0)
					m_Block = 0;

				DisplayError (ex.Message);
			}
			IsBusy = false;
		}

		#endregion

		#region Public Properties

		public HistoryModel Model
		{
			get { return m_Model; }
			set 
			{
				m_Model = value;
				RaisePropertyChanged(() => Model);
				RaisePropertyChanged(() => IsListEmpty);
				RaisePropertyChanged(() => IsListNotEmpty);
			}
		}

		/// <summary>
		/// True when nothing is loaded yet or the loaded page has no items.
		/// </summary>
		public bool IsListEmpty
		{
			get { return m_Model == null || m_Model.Items.Count == 0; }
		}

		public bool IsListNotEmpty
		{
			get { return m_Model != null && m_Model.Items.Count > 0; }
		}

		public bool ShowMore
		{
			get { return m_ShowMore; }
			set 
			{
				m_ShowMore = value;
				RaisePropertyChanged(() => ShowMore);
			}
		}

		public bool IsRefreshBusy
		{
			get { return isRefreshBusy; }
			set
			{
				isRefreshBusy = value;
				RaisePropertyChanged(() => IsRefreshBusy);
			}
		}

		#endregion

		#region Commands

		public ICommand ShowMoreCommand
		{
			get 
			{ 
				// A new command object is created on each get.
				return new MvxCommand (() =>
				{
					m_Block++;
					RequestMore();
				});
			}
		}

		public ICommand RefreshCommand
		{
			get 
			{ 
				return new MvxCommand (async() =>
					{
						// Ignores a refresh while another refresh is running.
						if (IsRefreshBusy)
							return;

						IsRefreshBusy = true;
						// Restarts paging. A failed refresh goes to -1 and is clamped back to 0.
						m_Block = 0;
						ShowMore = false;
						try
						{
							// Replaces Model entirely, which discards any appended blocks.
							Model = await HistoryController.List(m_CustNo, m_LocNo, m_Block);
							ShowMore = Model.More;
						}
						catch(Exception ex)
						{
							m_Block--;
							if (m_Block < 0)
								m_Block = 0;

							DisplayError (ex.Message);
						}
						IsRefreshBusy = false;
					});
				}
		}



		public ICommand HistoryItemSelectedCommand
		{
			get 
			{
				// Each record type loads its own kind of record, stores it in a field of
				// Globals.MobileDispatches and persists it before navigating. If a load fails,
				// SetErrorText shows the message and navigation is skipped. Record types without a
				// case do nothing.
				return new MvxCommand<HistoryItemModel> (async item => 
				{
					switch (item.RecordType)
					{
					case HistoryItemModel.RecordTypeEnum.Dispatch:

						// A selection made while another load is busy is dropped rather than
						// queued.
						if (IsBusy)
							return;

						IsBusy = true;
						try
						{
							var history = await HistoryController.Load(item.Key, RestBaseController.Credentials.UserName);
							Globals.MobileDispatches.CurrentCustomerHistoryRecord = history;
							await Globals.PersistMobileDispatches ();
							NavigateIntoHistoryItemDetailsViewModel(item.Key);
						}
						catch (Exception ex)
						{
							SetErrorText (ex.Message);
						}
						IsBusy = false;

						break;

					// Invoices and past-due invoices share one path and use the same hook.
					case HistoryItemModel.RecordTypeEnum.Invoice:
					case HistoryItemModel.RecordTypeEnum.PastDueInvoice:

						if (IsBusy)
							return;

						IsBusy = true;
						try
						{
							var invoice = await InvoiceController.Load(item.Key, RestBaseController.Credentials.UserName);
							Globals.MobileDispatches.CurrentMobileInvoicingBaseObject = invoice;
							await Globals.PersistMobileDispatches ();
							NavigateIntoHistoryInvoiceDetailsViewModel(item.Key);
						}
						catch (Exception ex)
						{
							SetErrorText (ex.Message);
						}
						IsBusy = false;

						break;


					case HistoryItemModel.RecordTypeEnum.Quote:
						if (IsBusy)
							return;

						IsBusy = true;
						try
						{
							var quote = await QuoteController.Load(item.Key, RestBaseController.Credentials.UserName);
							// Quotes go into the same field as invoices.
							Globals.MobileDispatches.CurrentMobileInvoicingBaseObject = quote;
							await Globals.PersistMobileDispatches ();
							NavigateIntoHistoryQuoteDetailsViewModel(item.Key);
						}
						catch (Exception ex)
						{
							SetErrorText (ex.Message);
						}
						IsBusy = false;
						break;

					case HistoryItemModel.RecordTypeEnum.ScheduledDispatch:

						if (IsBusy)
							return;

						IsBusy = true;
						try
						{
							// Scheduled dispatches are loaded without the user name, unlike the
							// other record types.
							var dispatch = await DispatchController.Load(item.Key);
							Globals.MobileDispatches.CurrentDispatchHistoryRecord = dispatch;
							await Globals.PersistMobileDispatches ();
							NavigateIntoDispatchDetailsViewModel(item.Key);
						}
						catch (Exception ex)
						{
							SetErrorText (ex.Message);
						}
						IsBusy = false;
						break;
					}
				});
			}
		}

		#endregion

		#region Navigation

		/// <summary>
		/// Empty hooks called after a record has been stored. Subclasses override them to navigate.
		/// </summary>
		public virtual void NavigateIntoHistoryItemDetailsViewModel(string invoiceNo)
		{
		}

		public virtual void NavigateIntoHistoryInvoiceDetailsViewModel(string invoiceNo)
		{
		}

		public virtual void NavigateIntoHistoryQuoteDetailsViewModel(string quoteNo)
		{
		}

		public virtual void NavigateIntoDispatchDetailsViewModel(string dispatchNo)
		{
		}

		#endregion
	}
}
