/*
 * Holds one line of a customer history record: its code, description, usage quantity, reference
 * and the keys of its invoice. Each key and the date come in pairs: a current value marked
 * XmlIgnore and an Original value without it, so XmlSerializer writes only the Original copies.
 * Every setter raises a change notification. Validate checks maximum lengths only and throws
 * RENBEDORValueTooLongException on the first field over its limit, so an item with every field empty passes.
 */
using System;
using System.Xml.Serialization;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class CustomerHistoryItemModel : BaseModel
    {
        /// <summary>
        /// This enum is a separate type from CustomerHistoryModel.SourceEnum even though the
        /// members match, so assigning one to the other needs a cast.
        /// </summary>
        public enum SourceEnum
        {
            History = 0,
            Sales = 1
        }

        public void Validate()
        {
            ValidateModel();
        }

        private string _CustNo;
        [XmlIgnore]
        [StringLengthAttribute(7)]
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
        /// Nothing here copies CustNo into OriginalCustNo. The pair stays in step only if the
        /// caller sets both.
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
        [XmlIgnore]
        [StringLengthAttribute(5)]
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

        private string _Invoice;
        [XmlIgnore]
        [StringLengthAttribute(10)]
        public string Invoice
        {
            get { return _Invoice; }
            set
            {
                _Invoice = value;
                NotifyPropertyChanged("Invoice");
            }
        }

        private string _OriginalInvoice;
        public string OriginalInvoice
        {
            get { return _OriginalInvoice; }
            set
            {
                _OriginalInvoice = value;
                NotifyPropertyChanged("OriginalInvoice");
            }
        }

        private string _Counter;
        [XmlIgnore]
        [StringLengthAttribute(4)]
        public string Counter
        {
            get { return _Counter; }
            set
            {
                _Counter = value;
                NotifyPropertyChanged("Counter");
            }
        }

        private string _OriginalCounter;
        public string OriginalCounter
        {
            get { return _OriginalCounter; }
            set
            {
                _OriginalCounter = value;
                NotifyPropertyChanged("OriginalCounter");
            }
        }

        /// <summary>
        /// Code and Reference share a 36-character limit: a 36-character string passes and a
        /// 37-character one throws in ValidateModel.
        /// </summary>
        private string _Code;
        [StringLengthAttribute(36)]
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                NotifyPropertyChanged("Code");
            }
        }

        /// <summary>
        /// Description has no length attribute and no check, unlike Code and Reference.
        /// </summary>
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

        /// <summary>
        /// Usage is a decimal with no range check, so zero and negative quantities are kept as
        /// given.
        /// </summary>
        private decimal _Usage;
        public decimal Usage
        {
            get { return _Usage; }
            set
            {
                _Usage = value;
                NotifyPropertyChanged("Usage");
            }
        }

        private string _Reference;
        [StringLengthAttribute(36)]
        public string Reference
        {
            get { return _Reference; }
            set
            {
                _Reference = value;
                NotifyPropertyChanged("Reference");
            }
        }

        private DateTime? _Date;
        [XmlIgnore]
        public DateTime? Date
        {
            get { return _Date; }
            set
            {
                _Date = value;
                NotifyPropertyChanged("Date");
            }
        }

        private DateTime? _OriginalDate;
        public DateTime? OriginalDate
        {
            get { return _OriginalDate; }
            set
            {
                _OriginalDate = value;
                NotifyPropertyChanged("OriginalDate");
            }
        }

        /// <summary>
        /// Source is XmlIgnore and has no Original partner, so XmlSerializer output carries no
        /// source value at all.
        /// </summary>
        private SourceEnum _Source;
        [XmlIgnore]
        public SourceEnum Source
        {
            get { return _Source; }
            set
            {
                _Source = value;
                NotifyPropertyChanged("Source");
            }
        }

        /// <summary>
        /// Checks run in declaration order and stop at the first failure. With an 8-character
        /// CustNo and a 6-character LocNo, only the CustNo message is thrown. Null and empty values
        /// skip each check, and the Original fields are never checked.
        /// </summary>
        protected void ValidateModel()
        {
            if (!string.IsNullOrEmpty(CustNo) && CustNo.Length > 7)
            { 
                throw new RENBEDORValueTooLongException("CustNo can only have up to 7 characters");
            }

            if (!string.IsNullOrEmpty(LocNo) && LocNo.Length > 5)
            { 
                throw new RENBEDORValueTooLongException("LocNo can only have up to 5 characters");
            }

            if (!string.IsNullOrEmpty(Invoice) && Invoice.Length > 10)
            { 
                throw new RENBEDORValueTooLongException("Invoice can only have up to 10 characters");
            }

            if (!string.IsNullOrEmpty(Counter) && Counter.Length > 4)
            { 
                throw new RENBEDORValueTooLongException("Counter can only have up to 4 characters");
            }

            if (!string.IsNullOrEmpty(Code) && Code.Length > 36)
            { 
                throw new RENBEDORValueTooLongException("Code can only have up to 36 characters");
            }

            if (!string.IsNullOrEmpty(Reference) && Reference.Length > 36)
            { 
                throw new RENBEDORValueTooLongException("Reference can only have up to 36 characters");
            }
        }
    }
}
