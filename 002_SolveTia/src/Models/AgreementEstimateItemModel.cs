/*
 * Holds one agreement estimate line, with change notification on every property, and Validate
 * checks its keys before use. ValidateModel throws a RENBEDORInvalidValueException for the first
 * missing required value. If all required values are present, it throws a
 * RENBEDORValueTooLongException for the first value over its length limit. Nothing is returned, so
 * callers learn of a failure only through the exception.
 */
using System;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class AgreementEstimateItemModel : BaseModel
    {
        /// <summary>
        /// Does nothing but call ValidateModel, so it either returns normally or throws on the
        /// first rule broken.
        /// </summary>
        public void Validate()
        {
            ValidateModel();
        }

        private string _CustNo;
        /// <summary>
        /// The 7-character limit is enforced by a literal in ValidateModel, which does not read
        /// this attribute, so change both together.
        /// </summary>
        [StringLength(7)]
        public string CustNo
        {
            get
            {
                return _CustNo;
            }
            set
            {
                _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }

        /// <summary>
        /// The Original properties are not checked by ValidateModel. Nothing in this class copies
        /// them from their counterparts.
        /// </summary>
        private string _OriginalCustNo;
        public string OriginalCustNo
        {
            get
            {
                return _OriginalCustNo;
            }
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
            get
            {
                return _LocNo;
            }
            set
            {
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }

        private string _OriginalLocNo;
        public string OriginalLocNo
        {
            get
            {
                return _OriginalLocNo;
            }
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
            get
            {
                return _Agreement;
            }
            set
            {
                _Agreement = value;
                NotifyPropertyChanged("Agreement");
            }
        }

        private string _OriginalAgreement;
        public string OriginalAgreement
        {
            get
            {
                return _OriginalAgreement;
            }
            set
            {
                _OriginalAgreement = value;
                NotifyPropertyChanged("OriginalAgreement");
            }
        }

        /// <summary>
        /// Counter and the decimal amounts below have no validation rules here.
        /// </summary>
        private int _Counter;
        public int Counter
        {
            get
            {
                return _Counter;
            }
            set
            {
                _Counter = value;
                NotifyPropertyChanged("Counter");
            }
        }

        private int _OriginalCounter;
        public int OriginalCounter
        {
            get
            {
                return _OriginalCounter;
            }
            set
            {
                _OriginalCounter = value;
                NotifyPropertyChanged("OriginalCounter");
            }
        }

        private string _Product;
        [StringLength(36)]
        public string Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
                NotifyPropertyChanged("Product");
            }
        }

        /// <summary>
        /// Description has no required or length rule, unlike Product.
        /// </summary>
        private string _Description;
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                NotifyPropertyChanged("Description");
            }
        }

        private decimal _Quantity;
        public decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                _Quantity = value;
                NotifyPropertyChanged("Quantity");
            }
        }

        private decimal _Cost;
        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                _Cost = value;
                NotifyPropertyChanged("Cost");
            }
        }

        /// <summary>
        /// Stored as given. This class does not derive it from Quantity and Cost.
        /// </summary>
        private decimal _BillAmount;
        public decimal BillAmount
        {
            get
            {
                return _BillAmount;
            }
            set
            {
                _BillAmount = value;
                NotifyPropertyChanged("BillAmount");
            }
        }

        /// <summary>
        /// Every required check runs before any length check. So an item with an empty LocNo and an
        /// 8-character CustNo fails with "LocNo is required". The required fields are checked in
        /// the order CustNo, LocNo, Agreement, Product.
        /// </summary>
        protected void ValidateModel()
        {
            if (String.IsNullOrEmpty(CustNo))
            {
                throw new RENBEDORInvalidValueException("CustNo is required");
            }
            if (String.IsNullOrEmpty(LocNo))
            {
                throw new RENBEDORInvalidValueException("LocNo is required");
            }
            if (String.IsNullOrEmpty(Agreement))
            {
                throw new RENBEDORInvalidValueException("Agreement is required");
            }
            if (String.IsNullOrEmpty(Product))
            {
                throw new RENBEDORInvalidValueException("Product is required");
            }
            // The limits are inclusive: a 7-character CustNo passes and an 8-character one throws.
            // The limits 7, 5, 7 and 36 match the StringLength values on their properties.
            if (!String.IsNullOrEmpty(CustNo) && CustNo.Length > 7)
            {
                throw new RENBEDORValueTooLongException("CustNo can only have up to 7 characters");
            }
            if (!String.IsNullOrEmpty(LocNo) && LocNo.Length > 5)
            {
                throw new RENBEDORValueTooLongException("LocNo can only have up to 5 characters");
            }
            if (!String.IsNullOrEmpty(Agreement) && Agreement.Length > 7)
            {
                throw new RENBEDORValueTooLongException("Agreement can only have up to 7 characters");
            }
            if (!String.IsNullOrEmpty(Product) && Product.Length > 36)
            {
                throw new RENBEDORValueTooLongException("Product can only have up to 36 characters");
            }
        }
    }
}
