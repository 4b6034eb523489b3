/*
 * Represents a deposit being built from a list of payment items, each of which can be marked
 * Selected. Total and TotalCash are recomputed from Items on every read, and SelectedItems returns
 * a fresh filtered list each time. Changing an item's Selected or Amount does not notify anything
 * on the header, so callers invoke DoTotal afterwards to tell listeners to re-read Total and
 * TotalFormatted.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace SolveTia.Models
{
    public class DepositHeaderModel : BaseModel
    {
        #region Constructor Region
        public DepositHeaderModel()
        {
            // Assigns through the property, so a notification for Items is already sent during
            // construction. Items is never null afterwards unless a caller sets it to null, which
            // would make Total, TotalCash and SelectedItems throw.
            this.Items = new List<DepositItemModel>();
        }

        #endregion Constructor Region

        #region Private Fields

        private List<DepositItemModel> _items;
        private string _AccountID = null;
        private DateTime _DepositDate;
        private string _DepositNo = null;
        private string _Memo = null;
        private string _RecalledTransID = null;

        #endregion Private Fields

        #region Public Properties

        public List<DepositItemModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                NotifyPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Returns a new list on each read. Adding to it does not change Items, but the item
        /// objects are shared with Items.
        /// </summary>
        public List<DepositItemModel> SelectedItems
        {
            get
            {
                return this.Items.Where(n => n.Selected).ToList();
            }
        }

        

        /// <summary>
        /// Sends notifications only for Total and TotalFormatted. TotalCash is not announced, so
        /// views bound to it are not refreshed by this call.
        /// </summary>
        public void DoTotal()
        {
            this.NotifyPropertyChanged("Total");
            this.NotifyPropertyChanged("TotalFormatted");
            
        }

        /// <summary>
        /// Example: items of 100 (selected, cash), 50.25 (selected, not cash) and 30 (not selected)
        /// give a Total of 150.25. Empty Items gives 0.
        /// </summary>
        public decimal Total
        {
            get
            {
               
                var tempTotal = new decimal();
                foreach(var item in this.Items)
                {
                    if (item.Selected)
                    {
                        tempTotal += item.Amount;
                    }
                }
              
                return tempTotal;
            }
        }

        /// <summary>
        /// Uses the same items as the example above: only the selected cash item counts, so
        /// TotalCash is 100.
        /// </summary>
        public decimal TotalCash
        {
            get
            {
               
                var tempTotal = new decimal();
                foreach(var item in this.Items)
                {
                    if (item.Selected && item.IsCash)
                    {
                        tempTotal += item.Amount;
                    }
                }
              
                return tempTotal;
            }
        }
        public string TotalFormatted
        {
            get {
                // The "n2" format uses the current culture's group and decimal separators with two
                // decimals, for example 1234.5 becomes "1,234.50" under en-US.
                return this.Total.ToString("n2");
            }
        }

        public string AccountID
        {
            get { return _AccountID; }
            set
            {
                _AccountID = value;
                NotifyPropertyChanged("AccountID");
            }
        }

        public DateTime DepositDate
        {
            get { return _DepositDate; }
            set
            {
                _DepositDate = value;
                NotifyPropertyChanged("DepositDate");
            }
        }

        public string DepositNo
        {
            get { return _DepositNo; }
            set
            {
                _DepositNo = value;
                NotifyPropertyChanged("DepositNo");
            }
        }

        public string Memo
        {
            get { return _Memo; }
            set
            {
                _Memo = value;
                NotifyPropertyChanged("Memo");
            }
        }

        public string RecalledTransID
        {
            get { return _RecalledTransID; }
            set
            {
                _RecalledTransID = value;
                NotifyPropertyChanged("RecalledTransID");
            }
        }

        #endregion Public Properties

    }
}
