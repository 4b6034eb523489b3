/*
 * Describes one attached document: its name, extension, stored bytes, audit timestamps and flags,
 * plus key fields for each record type listed in SourceEnum. Every setter stores its value and
 * raises a change notification for that property, so bound views refresh. Source also raises one
 * for SourceText, which has no field and is computed from Source. The class does no validation,
 * and it keeps no rule tying Source to which of the keys (CustNo, LocNo, Dispatch, EquipCounter,
 * AgrmtNo, Invoice, VendorNo, EmpNo) is filled.
 */
using System;

namespace SolveTia.Models
{
    public class AttachedDocumentModel : BaseModel
    {
        /// <summary>
        /// Numbering starts at 1, so a new model whose Source was never set holds 0, which matches
        /// no member.
        /// </summary>
        public enum SourceEnum
        {
            Customer = 1,
            Location = 2,
            Dispatch = 3,
            Equipment = 4,
            Agreement = 5,
            Invoice = 6,
            Employee = 7,
            Vendor = 8
        }

        private string _ID;
        public string ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Name and Extension are stored separately. Nothing here joins them into a file name or
        /// checks that either is set.
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string _Extension;
        public string Extension
        {
            get { return _Extension; }
            set
            {
                _Extension = value;
                NotifyPropertyChanged("Extension");
            }
        }

        private string _AddedBy;
        public string AddedBy
        {
            get { return _AddedBy; }
            set
            {
                _AddedBy = value;
                NotifyPropertyChanged("AddedBy");
            }
        }

        /// <summary>
        /// Opened is held as a string, not a date or a flag, and is stored without parsing.
        /// </summary>
        private string _Opened;
        public string Opened
        {
            get { return _Opened; }
            set
            {
                _Opened = value;
                NotifyPropertyChanged("Opened");
            }
        }

        /// <summary>
        /// Compressed and Move are plain flags. The class only stores them and raises
        /// notifications; it acts on neither.
        /// </summary>
        private bool _Compressed;
        public bool Compressed
        {
            get { return _Compressed; }
            set
            {
                _Compressed = value;
                NotifyPropertyChanged("Compressed");
            }
        }

        /// <summary>
        /// DateAdded, DateModified and Archived are nullable, so null means no value rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _DateAdded;
        public DateTime? DateAdded
        {
            get { return _DateAdded; }
            set
            {
                _DateAdded = value;
                NotifyPropertyChanged("DateAdded");
            }
        }

        private DateTime? _DateModified;
        public DateTime? DateModified
        {
            get { return _DateModified; }
            set
            {
                _DateModified = value;
                NotifyPropertyChanged("DateModified");
            }
        }

        private string _FilenameOnDisk;
        public string FilenameOnDisk
        {
            get { return _FilenameOnDisk; }
            set
            {
                _FilenameOnDisk = value;
                NotifyPropertyChanged("FilenameOnDisk");
            }
        }

        private bool _Move;
        public bool Move
        {
            get { return _Move; }
            set
            {
                _Move = value;
                NotifyPropertyChanged("Move");
            }
        }

        /// <summary>
        /// Two notifications are raised because SourceText has no setter of its own. Without the
        /// second one, a bound view would keep showing the old text after Source changes.
        /// </summary>
        private SourceEnum _Source;
        public SourceEnum Source
        {
            get { return _Source; }
            set
            {
                _Source = value;
                NotifyPropertyChanged("Source");
                NotifyPropertyChanged("SourceText");
            }
        }

        /// <summary>
        /// Maps Source to a fixed display word through the switch. Any value without its own case
        /// falls to default and returns an empty string, for example 0 on a model whose Source was
        /// never set.
        /// </summary>
        public string SourceText
        {
            get
            {
                switch (Source)
                {
                    case SourceEnum.Agreement:
                        return "Agreement";
                    case SourceEnum.Customer:
                        return "Customer";
                    case SourceEnum.Dispatch:
                        return "Dispatch";
                    case SourceEnum.Employee:
                        return "Employee";
                    case SourceEnum.Equipment:
                        return "Equipment";
                    case SourceEnum.Invoice:
                        return "Invoice";
                    case SourceEnum.Location:
                        return "Location";
                    case SourceEnum.Vendor:
                        return "Vendor";
                    default:
                        return "";
                }
            }
        }

        private DateTime? _Archived;
        public DateTime? Archived
        {
            get { return _Archived; }
            set
            {
                _Archived = value;
                NotifyPropertyChanged("Archived");
            }
        }

        /// <summary>
        /// The setter stores the array reference as given. Compressed is a separate flag that
        /// nothing here applies to these bytes.
        /// </summary>
        private byte[] _Document;
        public byte[] Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                NotifyPropertyChanged("Document");
            }
        }

        /// <summary>
        /// The owner keys from here on are plain strings with no length checks, unlike the matching
        /// fields in the history models.
        /// </summary>
        private string _CustNo;
        public string CustNo
        {
            get { return _CustNo; }
            set
            {
                _CustNo = value;
                NotifyPropertyChanged("CustNo");
            }
        }

        private string _LocNo;
        public string LocNo
        {
            get { return _LocNo; }
            set
            {
                _LocNo = value;
                NotifyPropertyChanged("LocNo");
            }
        }

        private string _Dispatch;
        public string Dispatch
        {
            get { return _Dispatch; }
            set
            {
                _Dispatch = value;
                NotifyPropertyChanged("Dispatch");
            }
        }

        private string _EquipCounter;
        public string EquipCounter
        {
            get { return _EquipCounter; }
            set
            {
                _EquipCounter = value;
                NotifyPropertyChanged("EquipCounter");
            }
        }

        private string _AgrmtNo;
        public string AgrmtNo
        {
            get { return _AgrmtNo; }
            set
            {
                _AgrmtNo = value;
                NotifyPropertyChanged("AgrmtNo");
            }
        }

        private string _Invoice;
        public string Invoice
        {
            get { return _Invoice; }
            set
            {
                _Invoice = value;
                NotifyPropertyChanged("Invoice");
            }
        }

        private string _VendorNo;
        public string VendorNo
        {
            get { return _VendorNo; }
            set
            {
                _VendorNo = value;
                NotifyPropertyChanged("VendorNo");
            }
        }

        private string _EmpNo;
        public string EmpNo
        {
            get { return _EmpNo; }
            set
            {
                _EmpNo = value;
                NotifyPropertyChanged("EmpNo");
            }
        }

    }
}
