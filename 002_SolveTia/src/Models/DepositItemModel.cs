/*
 * One payment line offered for a deposit. It is a set of bindable properties that each report
 * their own name to NotifyPropertyChanged when set. Selected, IsCash and Amount are the fields
 * DepositHeaderModel reads when it sums totals. Setting them here sends notifications only for
 * this item, so the header's totals refresh for listeners only after the header's DoTotal is
 * called.
 */
using System;

namespace SolveTia.Models
{
    public class DepositItemModel : BaseModel
    {
        #region Constructor Region

        public DepositItemModel()
        {
       
        }

        #endregion Constructor Region

        #region Private Fields

        private string _TransID;
        private string _EntryID;
        private bool _Selected;
        private string _CkNo;
        /// <summary>
        /// Holds default(DateTime), which is DateTime.MinValue, until it is assigned.
        /// </summary>
        private DateTime _TransDate;
        private string _CustomerName;
        private string _PaymentMethod;
        private string _TransDesc;
        private bool _IsCash;
        private decimal _Amount;


        #endregion Private Fields

        #region Public Properties

        public string TransID
        {
            get { return _TransID; }
            set
            {
                _TransID = value;
                NotifyPropertyChanged("TransID");
            }
        }

        public string EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
                NotifyPropertyChanged("EntryID");
            }
        }

        /// <summary>
        /// Decides whether Amount counts toward the header's Total and TotalCash, and whether the
        /// item appears in SelectedItems.
        /// </summary>
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                NotifyPropertyChanged("Selected");
            }
        }

        public string CkNo
        {
            get { return _CkNo; }
            set
            {
                _CkNo = value;
                NotifyPropertyChanged("CkNo");
            }
        }

        public DateTime TransDate
        {
            get { return _TransDate; }
            set
            {
                _TransDate = value;
                NotifyPropertyChanged("TransDate");
            }
        }

        public string CustomerName
        {
            get { return _CustomerName; }
            set
            {
                _CustomerName = value;
                NotifyPropertyChanged("CustomerName");
            }
        }

        public string PaymentMethod
        {
            get { return _PaymentMethod; }
            set
            {
                _PaymentMethod = value;
                NotifyPropertyChanged("PaymentMethod");
            }
        }

        public string TransDesc
        {
            get { return _TransDesc; }
            set
            {
                _TransDesc = value;
                NotifyPropertyChanged("TransDesc");
            }
        }

        /// <summary>
        /// Counts toward the header's TotalCash only when Selected is also true.
        /// </summary>
        public bool IsCash
        {
            get { return _IsCash; }
            set
            {
                _IsCash = value;
                NotifyPropertyChanged("IsCash");
            }
        }

        /// <summary>
        /// Defaults to 0. The header adds it as is, so a negative amount lowers the totals.
        /// </summary>
        public decimal Amount
        {
            get { return _Amount; }
            set
            {
                _Amount = value;
                NotifyPropertyChanged("Amount");
            }
        }



        #endregion Public Properties

    }
}
