/*
 * Holds one set of payment terms as a bindable record: an identifier, a name, a Standard or
 * DateDriven type, four whole-number day settings and a decimal discount. Each setter stores the
 * value and raises NotifyPropertyChanged with the property's name. Nothing here validates or
 * relates the values, so callers get back exactly what they set.
 */
using System;

namespace SolveTia.Models
{
    public class TermsModel : BaseModel
    {
  
        #region Mapped Fields
        
        public string TermID
        {
            get { return _TermID; }
            set
            {
                _TermID = value;
                NotifyPropertyChanged("TermID");
            }
        }

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// The enum is nested in the class, so outside code names it TermsModel.TypeEnum. Standard
        /// is its first member, with value 0.
        /// </summary>
        public enum TypeEnum
        {
            Standard,
            DateDriven
        }
        /// <summary>
        /// _Type has no initializer, so a new instance has Type Standard.
        /// </summary>
        public TypeEnum Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                NotifyPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Day settings are plain ints with no range check, so zero or negative values are stored
        /// as given.
        /// </summary>
        public int NetDueDays
        {
            get { return _NetDueDays; }
            set
            {
                _NetDueDays = value;
                NotifyPropertyChanged("NetDueDays");
            }
        }

        public int NetDueDayOfMonth
        {
            get { return _NetDueDayOfMonth; }
            set
            {
                _NetDueDayOfMonth = value;
                NotifyPropertyChanged("NetDueDayOfMonth");
            }
        }

        public int NextMonthDay
        {
            get { return _NextMonthDay; }
            set
            {
                _NextMonthDay = value;
                NotifyPropertyChanged("NextMonthDay");
            }
        }

        public int DiscountPaidByDay
        {
            get { return _DiscountPaidByDay; }
            set
            {
                _DiscountPaidByDay = value;
                NotifyPropertyChanged("DiscountPaidByDay");
            }
        }

        public int PaidWithinDiscount
        {
            get { return _PaidWithinDiscount; }
            set
            {
                _PaidWithinDiscount = value;
                NotifyPropertyChanged("PaidWithinDiscount");
            }
        }

        public decimal Discount
        {
            get { return _Discount; }
            set
            {
                _Discount = value;
                NotifyPropertyChanged("Discount");
            }
        }

        #endregion


        #region Private Data

        /// <summary>
        /// Text fields start empty, and all numbers start at zero.
        /// </summary>
        private string _TermID = "";
        private string _Name = "";
        private TypeEnum _Type;
        private int _NetDueDays;
        private int _NetDueDayOfMonth;
        private int _NextMonthDay;
        private int _DiscountPaidByDay;
        private int _PaidWithinDiscount;
        private decimal _Discount = 0.0m;

        #endregion
    }
}
