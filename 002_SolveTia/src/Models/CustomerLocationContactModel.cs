/*
 * Holds one contact for a service location: name, number, email, extension, salutation and job
 * title, all starting as empty strings, plus an EmailTasks bit mask. GeneralTask and BillingTask
 * each read and write a single bit of that mask and leave the other bits as they were. Both are
 * XmlIgnore, so XML output carries only the mask.
 */
using System;
using SolveTia.Exceptions;
using System.Xml.Serialization;

namespace SolveTia.Models
{
    public class CustomerLocationContactModel : BaseModel
    {
        /// <summary>
        /// GENERALFLAG and BILLINGFLAG are separate bits of EmailTasks. ALLFLAGS has all of the low
        /// eight bits set.
        /// </summary>
        public const byte GENERALFLAG = 0x01;
        public const byte BILLINGFLAG = 0x02;
        public const byte ALLFLAGS = 0xFF;

        private string _Name = "";
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string _Number = "";
        public string Number
        {
            get { return _Number; }
            set
            {
                _Number = value;
                NotifyPropertyChanged("Number");
            }
        }

        private string _Email = "";
        public string Email
        {
            get { return _Email; }
            set
            {
                _Email = value;
                NotifyPropertyChanged("Email");
            }
        }

        private string _Extension = "";
        public string Extension
        {
            get { return _Extension; }
            set
            {
                _Extension = value;
                NotifyPropertyChanged("Extension");
            }
        }

        private string _Salutation = "";
        public string Salutation
        {
            get { return _Salutation; }
            set
            {
                _Salutation = value;
                NotifyPropertyChanged("Salutation");
            }
        }

        private string _JobTitle = "";
        public string JobTitle
        {
            get { return _JobTitle; }
            set
            {
                _JobTitle = value;
                NotifyPropertyChanged("JobTitle");
            }
        }

        private int _EmailTask;
        public int EmailTasks
        {
            get { return _EmailTask; }
            set
            {
                _EmailTask = value;
                NotifyPropertyChanged("EmailTasks");
            }
        }

        [XmlIgnore]
        public bool GeneralTask
        {
            get
            {
                // Tests the bit: with EmailTasks 3 both flags read true, and with 2 only
                // BillingTask does.
                if ((EmailTasks & GENERALFLAG) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                {
                    EmailTasks |= GENERALFLAG;
                }
                else
                {
                    // XOR would set the bit if it were clear, so it runs only after the bit is
                    // found set. For example, clearing GENERALFLAG from 3 gives 2, and clearing it
                    // from 2 leaves 2.
                    if ((EmailTasks & GENERALFLAG) > 0)
                    {
                        EmailTasks ^= GENERALFLAG;
                    }
                }

                NotifyPropertyChanged("GeneralTask");
            }
        }

        [XmlIgnore]
        public bool BillingTask
        {
            get
            {
                if ((EmailTasks & BILLINGFLAG) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                {
                    EmailTasks |= BILLINGFLAG;
                }
                else
                {
                    if ((EmailTasks & BILLINGFLAG) > 0)
                    {
                        EmailTasks ^= BILLINGFLAG;
                    }
                }

                NotifyPropertyChanged("BillingTask");
            }
        }

        /// <summary>
        /// Salutation, extension and job title are ignored here, so a contact with only a job title
        /// still counts as empty. Because the string fields start empty, a new contact is empty.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(Name) &&
                   String.IsNullOrEmpty(Number) &&
                   String.IsNullOrEmpty(Email);
        }
    }
}
