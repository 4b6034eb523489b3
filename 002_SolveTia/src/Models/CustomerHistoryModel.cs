/*
 * Holds the header of one customer history record: customer and location keys, department, invoice
 * number and date, employee, amounts, sort code and agreement, plus its line items. Several keys
 * and the invoice date have Original copies that the class never fills itself. Every setter raises
 * a change notification. Validate checks only the maximum lengths of header fields and throws
 * RENBEDORValueTooLongException on the first one too long. It does not call the items' own Validate.
 */
using System;
using System.Collections.Generic;
using SolveTia.Exceptions;

namespace SolveTia.Models
{
    public class CustomerHistoryModel : BaseModel
    {
        /// <summary>
        /// This enum has the same members as CustomerHistoryItemModel.SourceEnum but is a distinct
        /// type, so copying Source between a header and an item needs a cast.
        /// </summary>
        public enum SourceEnum
        {
            History = 0,
            Sales = 1
        }

        /// <summary>
        /// This is the field for Source. The fields for EmployeeDisplayName and Items are declared
        /// near the end of the class.
        /// </summary>
        private SourceEnum _Source;

        /// <summary>
        /// EmployeeDisplayName starts as an empty string rather than null and has no length check.
        /// Nothing here derives it from EmployeeID.
        /// </summary>
        public string EmployeeDisplayName
        {
            get { return _EmployeeDisplayName; }
            set
            {
                _EmployeeDisplayName = value;
                NotifyPropertyChanged("EmployeeDisplayName");
            }
        }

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
        /// Items starts as an empty list, so a new header can take items without a null check. The
        /// setter can still replace the list with null. Adding or removing entries inside the list
        /// raises no notification; only assigning a new list does.
        /// </summary>
        public List<CustomerHistoryItemModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                NotifyPropertyChanged("Items");
            }
        }

        public void Validate()
        {
            ValidateModel();
        }

        private string _CustNo;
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

        /// <summary>
        /// Department is limited to 2 characters and, unlike the customer, location and invoice
        /// keys, has no Original copy.
        /// </summary>
        private string _Department;
        [StringLengthAttribute(2)]
        public string Department
        {
            get { return _Department; }
            set
            {
                _Department = value;
                NotifyPropertyChanged("Department");
            }
        }

        private string _Invoice;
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

        private DateTime? _InvoiceDate;
        public DateTime? InvoiceDate
        {
            get { return _InvoiceDate; }
            set
            {
                _InvoiceDate = value;
                NotifyPropertyChanged("InvoiceDate");
            }
        }

        private DateTime? _OriginalInvoiceDate;
        public DateTime? OriginalInvoiceDate
        {
            get { return _OriginalInvoiceDate; }
            set
            {
                _OriginalInvoiceDate = value;
                NotifyPropertyChanged("OriginalInvoiceDate");
            }
        }

        private string _EmployeeID;
        [StringLengthAttribute(4)]
        public string EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                NotifyPropertyChanged("EmployeeID");
            }
        }

        /// <summary>
        /// InvoiceAmount and Cost are stored as given, with no sign or range check and no link to
        /// the items' Usage values.
        /// </summary>
        private decimal _InvoiceAmount;
        public decimal InvoiceAmount
        {
            get { return _InvoiceAmount; }
            set
            {
                _InvoiceAmount = value;
                NotifyPropertyChanged("InvoiceAmount");
            }
        }

        private decimal _Cost;
        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                _Cost = value;
                NotifyPropertyChanged("Cost");
            }
        }

        /// <summary>
        /// The setter stores a value of any length. A 21-character SortCode is kept until Validate
        /// runs and rejects it.
        /// </summary>
        private string _SortCode;
        [StringLengthAttribute(20)]
        public string SortCode
        {
            get { return _SortCode; }
            set
            {
                _SortCode = value;
                NotifyPropertyChanged("SortCode");
            }
        }

        private string _Agreement;
        [StringLengthAttribute(7)]
        public string Agreement
        {
            get { return _Agreement; }
            set
            {
                _Agreement = value;
                NotifyPropertyChanged("Agreement");
            }
        }

        private string _EmployeeDisplayName = "";
        private List<CustomerHistoryItemModel> _items = new List<CustomerHistoryItemModel>();

        /// <summary>
        /// Each non-empty field is compared with the limit in its StringLength attribute, in
        /// declaration order, and the first one too long throws. For example, a 5-character
        /// EmployeeID throws the EmployeeID message even when SortCode is also too long, because
        /// SortCode is checked later.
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

            if (!string.IsNullOrEmpty(Department) && Department.Length > 2)
            { 
                throw new RENBEDORValueTooLongException("Department can only have up to 2 characters");
            }

            if (!string.IsNullOrEmpty(Invoice) && Invoice.Length > 10)
            { 
                throw new RENBEDORValueTooLongException("Invoice can only have up to 10 characters");
            }

            if (!string.IsNullOrEmpty(EmployeeID) && EmployeeID.Length > 4)
            { 
                throw new RENBEDORValueTooLongException("EmployeeID can only have up to 4 characters");
            }

            if (!string.IsNullOrEmpty(SortCode) && SortCode.Length > 20)
            { 
                throw new RENBEDORValueTooLongException("SortCode can only have up to 20 characters");
            }

            if (!string.IsNullOrEmpty(Agreement) && Agreement.Length > 7)
            { 
                throw new RENBEDORValueTooLongException("Agreement can only have up to 7 characters");
            }
        }
    }
}
