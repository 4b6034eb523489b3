/*
 * Holds one invoice line of an agreement: customer, location, agreement and counter as the key,
 * plus the billing month, item, quantity, price, amount, print flag, job class and scheduled task.
 * Every setter stores the value and then passes the property name to NotifyPropertyChanged, with
 * no check for an unchanged value. A parallel set of Original* properties holds a second copy of
 * the key fields next to the current ones. Callers run Validate before saving; it throws on the
 * first missing key field or over-long string and returns normally otherwise.
 */
using System;

namespace SolveTia.Models
{
    public class AgreementInvoiceItemModel : BaseModel
    {
        // Months need to be in numerical order, since EscSupp uses the int value and needs to be 0 in order to post with the dispatch
        public enum MonthEnum
        {
            /// <summary>
            /// Because PostWithDispatch is 0, a new item's Month field starts as PostWithDispatch
            /// until Month is set.
            /// </summary>
            PostWithDispatch = 0,
            Jan = 1,
            Feb = 2,
            Mar = 3,
            Apr = 4,
            May = 5,
            Jun = 6,
            Jul = 7,
            Aug = 8,
            Sep = 9,
            Oct = 10,
            Nov = 11,
            Dec = 12
        };

        /// <summary>
        /// The 7-character limit on this attribute is matched by an explicit check in
        /// ValidateModel, which enforces it by throwing.
        /// </summary>
        private string _CustNo;
        [StringLength(7)]
        public string CustNo
        {
            get { return _CustNo; }
            set
            {
                _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }

        /// <summary>
        /// Held separately from CustNo so both values can exist at once; ValidateModel checks
        /// neither this nor any other Original* property.
        /// </summary>
        private string _OriginalCustNo;
        public string OriginalCustNo
        {
            get { return _OriginalCustNo; }
            set
            {
                _OriginalCustNo = value;
                NotifyPropertyChanged("OriginalCustNo");
            }
        }

        private string _LocNo;
        [StringLength(5)]
        public string LocNo
        {
            get { return _LocNo; }
            set
            {
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }

        private string _OriginalLocNo;
        public string OriginalLocNo 
        {
            get { return _OriginalLocNo; }
            set
            {
                _OriginalLocNo = value;
                NotifyPropertyChanged("OriginalLocNo");
            }
        }


        private string _Agreement;
        [StringLength(7)]
        public string Agreement
        {
            get { return _Agreement; }
            set
            {
                _Agreement = value;
                NotifyPropertyChanged("Agreement");
            }
        }

        private string _OriginalAgreement;
        public string OriginalAgreement
        {
            get { return _OriginalAgreement; }
            set
            {
                _OriginalAgreement = value;
                NotifyPropertyChanged("OriginalAgreement");
            }
        }

        /// <summary>
        /// Counter and OriginalCounter are plain ints that ValidateModel never range-checks, so
        /// zero and negative values pass.
        /// </summary>
        private int _Counter;
        public int Counter
        {
            get { return _Counter; }
            set
            {
                _Counter = value;
                NotifyPropertyChanged("Counter");
            }
        }

        private int _OriginalCounter;
        public int OriginalCounter
        {
            get { return _OriginalCounter; }
            set
            {
                _OriginalCounter = value;
                NotifyPropertyChanged("OriginalCounter");
            }
        }

        /// <summary>
        /// Month is not validated, so an int cast to MonthEnum outside 0 to 12 would be stored as
        /// is.
        /// </summary>
        private MonthEnum _Month;
        public MonthEnum Month
        {
            get { return _Month; }
            set
            {
                _Month = value;
                NotifyPropertyChanged("Month");
            }
        }

        private string _Item;
        [StringLength(36)]
        public string Item
        {
            get { return _Item; }
            set
            {
                _Item = value;
                NotifyPropertyChanged("Item");
            }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        private decimal _Quantity;
        public decimal Quantity
        {
            get { return _Quantity; }
            set
            {
                _Quantity = value;
                NotifyPropertyChanged("Quantity");
            }
        }

        private decimal _Price;
        public decimal Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                NotifyPropertyChanged("Price");
            }
        }

        /// <summary>
        /// Amount is stored as given and nothing here derives it from Quantity times Price, so
        /// changing either of those leaves Amount unchanged.
        /// </summary>
        private decimal _Amount;
        public decimal Amount
        {
            get { return _Amount; }
            set
            {
                _Amount = value;
                NotifyPropertyChanged("Amount");
            }
        }

        private bool _Print;
        public bool Print
        {
            get { return _Print; }
            set
            {
                _Print = value;
                NotifyPropertyChanged("Print");
            }
        }

        /// <summary>
        /// JobClass and ScheduledTask are optional: null or empty passes validation, and only their
        /// length is checked.
        /// </summary>
        private string _JobClass;
        [StringLength(40)]
        public string JobClass
        {
            get { return _JobClass; }
            set
            {
                _JobClass = value;
                NotifyPropertyChanged("JobClass");
            }
        }

        private string _ScheduledTask;
        [StringLength(7)]
        public string ScheduledTask
        {
            get { return _ScheduledTask; }
            set
            {
                _ScheduledTask = value;
                NotifyPropertyChanged("ScheduledTask");
            }
        }

        /// <summary>
        /// Runs ValidateModel and adds nothing else; success returns no result, and failure is
        /// signalled only by an exception.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        /// <summary>
        /// All four required checks run before any length check, and each failure throws at once,
        /// so only one problem is reported per call. For example, an 8-character CustNo with an
        /// empty LocNo throws "LocNo is required"; once LocNo is set, the next call throws the
        /// CustNo length error.
        /// </summary>
        protected void ValidateModel()
        {
            if (String.IsNullOrEmpty(CustNo))
            {
                throw new Exceptions.RENBEDORInvalidValueException("CustNo is required");
            }
            if (String.IsNullOrEmpty(LocNo))
            {
                throw new Exceptions.RENBEDORInvalidValueException("LocNo is required");
            }
            if (String.IsNullOrEmpty(Agreement))
            {
                throw new Exceptions.RENBEDORInvalidValueException("Agreement is required");
            }
            if (String.IsNullOrEmpty(Item))
            {
                throw new Exceptions.RENBEDORInvalidValueException("Item is required");
            }

            // Do not allow save if any of the specified string fields have a length greater than the allowed number of characters
            if (!String.IsNullOrEmpty(CustNo) && CustNo.Length > 7)
            {
                // A CustNo of exactly 7 characters passes; 8 or more reaches this throw.
                throw new Exceptions.RENBEDORValueTooLongException("CustNo can only have up to 7 characters");
            }
            if (!String.IsNullOrEmpty(LocNo) && LocNo.Length > 5)
            {
                throw new Exceptions.RENBEDORValueTooLongException("LocNo can only have up to 5 characters");
            }
            if (!String.IsNullOrEmpty(Agreement) && Agreement.Length > 7)
            {
                throw new Exceptions.RENBEDORValueTooLongException("Agreement can only have up to 7 characters");
            }
            if (!String.IsNullOrEmpty(Item) && Item.Length > 36)
            {
                // Item allows up to 36 characters, so a 36-character item passes and a
                // 37-character one throws.
                throw new Exceptions.RENBEDORValueTooLongException("Item can only have up to 36 characters");
            }
            // For these optional fields the IsNullOrEmpty guard lets a null value through without
            // touching Length, which would throw NullReferenceException.
            if (!String.IsNullOrEmpty(JobClass) && JobClass.Length > 40)
            {
                throw new Exceptions.RENBEDORValueTooLongException("JobClass can only have up to 40 characters");
            }
            if (!String.IsNullOrEmpty(ScheduledTask) && ScheduledTask.Length > 7)
            {
                throw new Exceptions.RENBEDORValueTooLongException("ScheduledTask can only have up to 7 characters");
            }
        }
    }
}
