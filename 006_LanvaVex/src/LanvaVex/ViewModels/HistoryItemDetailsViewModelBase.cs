/*
 * Lists the current customer's history entries taken from Globals when the view starts, and
 * reports through IsEntriesListEmpty whether there is anything to show, with a null list counted
 * as empty.
 */
using GarviLio.Core;
using SolveTia;
using System.Collections.Generic;

namespace LanvaVex.ViewModels
{
    public class HistoryItemDetailsViewModelBase : RenbedorViewModel
    {
        #region ATTRIBUTES

        private string _invoiceNo;
        private List<HistoryEntry> m_Entries;
        #endregion

        public void Init(string InvoiceNo)
        {
            _invoiceNo = InvoiceNo;
        }

        public override void Start()
        {
            base.Start();
            Entries = Globals.GetCurrentCustomerHistory();
        }
        #region PROPERTIES

        public List<HistoryEntry> Entries
        {
            get { return m_Entries; }
            private set
            {
                m_Entries = value;
                RaisePropertyChanged(() => Entries);
            }
        }

        public bool IsEntriesListEmpty
        {
            get
            {
                return (Entries == null || Entries.Count == 0);
            }
        }
        #endregion
    }
}
