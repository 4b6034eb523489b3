/*
 * Stores a name and its value as a string, and adds typed views that parse Value as bool, date,
 * decimal or int on each read and write text back on each set. Only Name and Value are real state.
 */
using System;

using System.Xml.Serialization;
using System.Dynamic;

namespace SolveTia.Models
{
    [Serializable()]
    public class NameValueModel : BaseModel
    {
        public const string EMPTY_STRING_FILTER = "[EmptyStringFilter]";

        private string _Name;
        private string _Value;

        public string Name
        {
            get { return _Name; }
            set 
            { 
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public string Value
        {
            get { return _Value; }
            set 
            { 
                _Value = value;
                NotifyPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Only "True", "true", "-1" and "1" read as true. Null, "TRUE", "0" or "yes" read false.
        /// The setter writes "True" or "False", which the getter reads back.
        /// </summary>
        [XmlIgnore()]
        public bool ValueBool
        {
            get { 
                string s = this.Value;
                if (s == "True" || s == "true" || s == "-1" || s == "1")
                {
                    return true;
                }
                return false; 
            }
            set
            {
                try { this.Value = value.ToString(); }
                catch { this.Value = bool.FalseString; }
            }
        }

        /// <summary>
        /// The read uses DateTime.TryParse with the current culture. Null or unparsable text gives
        /// DateTime.MinValue. The setter writes ToString() in the same culture.
        /// </summary>
        [XmlIgnore()]
        public DateTime ValueDate
        {
            get
            {
                DateTime d;
                if (DateTime.TryParse(this.Value, out d))
                {
                    return d;
                }
                else
                {
                    return new DateTime();
                }
            }
            set
            {
                this.Value = value.ToString();
            }
        }

        /// <summary>
        /// Any parse failure, from null, bad format or overflow, returns decimal(0,0,0,false,1).
        /// That is zero with scale 1: it equals 0 but prints as "0.0".
        /// </summary>
        [XmlIgnore()]
        public decimal ValueDecimal
        {
            get
            {
                try
                {
                    return decimal.Parse(this.Value);
                }
                catch
                {
                    return new decimal(0, 0, 0, false, 1);
                }
            }
            set
            {
                this.Value = value.ToString();
            }
        }

        /// <summary>
        /// "1.5", null or "3000000000" fail int.Parse and give 0.
        /// </summary>
        [XmlIgnore()]
        public int ValueInt
        {
            get
            {
                try { return int.Parse(this.Value); }
                catch { return 0; }
            }
            set
            {
                this.Value = value.ToString();
            }
        }
    }
}
