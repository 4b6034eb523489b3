/*
 * Holds a flat set of dispatch, customer, location, contact and status values for one record. Each
 * value is a property whose setter stores it in a private backing field and then calls
 * NotifyPropertyChanged with the property name as a literal string, so a renamed property needs
 * its string changed as well. Most string properties carry a StringLengthAttribute with a number,
 * but no setter checks or trims against it. Strings start empty, nullable dates start null and
 * ints start at 0, and the class is marked [Serializable].
 */
using System;
using SolveTia.Controllers;

namespace SolveTia.Models
{
    /// <summary>
    /// [Serializable] lets serializers that honour the attribute write the private backing fields
    /// by name, so renaming or retyping a field below changes the serialized form even when the
    /// public property stays the same.
    /// </summary>
    [Serializable]
    public class ViewListDispatchesModel : BaseModel
    {

        /// <summary>
        /// The 15 passed to StringLengthAttribute is metadata on the property only. The setter
        /// assigns whatever string it gets, including null or a string longer than 15. It calls
        /// NotifyPropertyChanged without comparing old and new values, so assigning an equal value
        /// still notifies.
        /// </summary>
        [StringLengthAttribute(15)]
        public string Dispatch { get { return _Dispatch; } set { _Dispatch = value;  NotifyPropertyChanged("Dispatch"); } }

        /// <summary>
        /// Customer and Location hold short codes on their own; nothing in this class looks up or
        /// fills the name and address properties from them.
        /// </summary>
        [StringLengthAttribute(7)]
        public string Customer { get { return _Customer; } set { _Customer = value;  NotifyPropertyChanged("Customer"); } }

        /// <summary>
        /// Customer_Full_Name is a separate stored value, not built from Customer_Last_Name and
        /// Customer_First_Name, so setting either part leaves it unchanged and the three can
        /// disagree.
        /// </summary>
        [StringLengthAttribute(65)]
        public string Customer_Full_Name { get { return _Customer_Full_Name; } set { _Customer_Full_Name = value;  NotifyPropertyChanged("Customer_Full_Name"); } }

        [StringLengthAttribute(35)]
        public string Customer_Last_Name { get { return _Customer_Last_Name; } set { _Customer_Last_Name = value;  NotifyPropertyChanged("Customer_Last_Name"); } }

        [StringLengthAttribute(20)]
        public string Customer_First_Name { get { return _Customer_First_Name; } set { _Customer_First_Name = value;  NotifyPropertyChanged("Customer_First_Name"); } }

        [StringLengthAttribute(5)]
        public string Location { get { return _Location; } set { _Location = value;  NotifyPropertyChanged("Location"); } }

        [StringLengthAttribute(60)]
        public string Location_Name { get { return _Location_Name; } set { _Location_Name = value;  NotifyPropertyChanged("Location_Name"); } }

        /// <summary>
        /// Address, city, state and zip are independent strings; no setter formats, validates or
        /// joins them.
        /// </summary>
        [StringLengthAttribute(30)]
        public string Address_1 { get { return _Address_1; } set { _Address_1 = value;  NotifyPropertyChanged("Address_1"); } }

        [StringLengthAttribute(30)]
        public string Address_2 { get { return _Address_2; } set { _Address_2 = value;  NotifyPropertyChanged("Address_2"); } }

        [StringLengthAttribute(25)]
        public string City { get { return _City; } set { _City = value;  NotifyPropertyChanged("City"); } }

        [StringLengthAttribute(2)]
        public string State { get { return _State; } set { _State = value;  NotifyPropertyChanged("State"); } }

        [StringLengthAttribute(10)]
        public string Zip { get { return _Zip; } set { _Zip = value;  NotifyPropertyChanged("Zip"); } }

        [StringLengthAttribute(7)]
        public string Zone { get { return _Zone; } set { _Zone = value;  NotifyPropertyChanged("Zone"); } }

        [StringLengthAttribute(20)]
        public string Called_In_By { get { return _Called_In_By; } set { _Called_In_By = value;  NotifyPropertyChanged("Called_In_By"); } }

        [StringLengthAttribute(5)]
        public string Dispatch_Type { get { return _Dispatch_Type; } set { _Dispatch_Type = value;  NotifyPropertyChanged("Dispatch_Type"); } }

        [StringLengthAttribute(20)]
        public string Purchase_Order { get { return _Purchase_Order; } set { _Purchase_Order = value;  NotifyPropertyChanged("Purchase_Order"); } }

        /// <summary>
        /// The received moment is split across two properties: Date_Received is a nullable DateTime
        /// and Time_Received a string with attribute length 8. The model never combines or
        /// cross-checks them, so either can be set without the other.
        /// </summary>
        public DateTime? Date_Received { get { return _Date_Received; } set { _Date_Received = value;  NotifyPropertyChanged("Date_Received"); } }

        [StringLengthAttribute(8)]
        public string Time_Received { get { return _Time_Received; } set { _Time_Received = value;  NotifyPropertyChanged("Time_Received"); } }

        [StringLengthAttribute(10)]
        public string Received_By { get { return _Received_By; } set { _Received_By = value;  NotifyPropertyChanged("Received_By"); } }

        [StringLengthAttribute(6)]
        public string Priority { get { return _Priority; } set { _Priority = value;  NotifyPropertyChanged("Priority"); } }

        [StringLengthAttribute(10)]
        public string Invoice { get { return _Invoice; } set { _Invoice = value;  NotifyPropertyChanged("Invoice"); } }

        /// <summary>
        /// Date_Completed stays null until assigned, and null is the only way this property shows
        /// that no date is set.
        /// </summary>
        public DateTime? Date_Completed { get { return _Date_Completed; } set { _Date_Completed = value;  NotifyPropertyChanged("Date_Completed"); } }

        [StringLengthAttribute(7)]
        public string Agreement { get { return _Agreement; } set { _Agreement = value;  NotifyPropertyChanged("Agreement"); } }

        /// <summary>
        /// Has_Agreement is an int kept apart from the Agreement string, so setting one never
        /// changes the other, and any int value is accepted because the setter applies no range.
        /// </summary>
        public int Has_Agreement { get { return _Has_Agreement; } set { _Has_Agreement = value;  NotifyPropertyChanged("Has_Agreement"); } }

        /// <summary>
        /// Invoiced is likewise independent of the Invoice string and of UnInvoiced_Dispatch, and
        /// the model does not keep them consistent.
        /// </summary>
        public int Invoiced { get { return _Invoiced; } set { _Invoiced = value;  NotifyPropertyChanged("Invoiced"); } }

        [StringLengthAttribute(41)]
        public string Job { get { return _Job; } set { _Job = value;  NotifyPropertyChanged("Job"); } }

        [StringLengthAttribute(6)]
        public string Sales_Sort { get { return _Sales_Sort; } set { _Sales_Sort = value;  NotifyPropertyChanged("Sales_Sort"); } }

        [StringLengthAttribute(16)]
        public string Notes { get { return _Notes; } set { _Notes = value;  NotifyPropertyChanged("Notes"); } }

        /// <summary>
        /// Tech and Tech_Name are stored separately, so changing the Tech code does not refresh
        /// Tech_Name.
        /// </summary>
        [StringLengthAttribute(4)]
        public string Tech { get { return _Tech; } set { _Tech = value;  NotifyPropertyChanged("Tech"); } }

        [StringLengthAttribute(25)]
        public string Tech_Name { get { return _Tech_Name; } set { _Tech_Name = value;  NotifyPropertyChanged("Tech_Name"); } }

        [StringLengthAttribute(10)]
        public string Status { get { return _Status; } set { _Status = value;  NotifyPropertyChanged("Status"); } }

        /// <summary>
        /// The four nullable timestamps have no enforced order or dependency. Date_And_Time_Off may
        /// be earlier than Date_And_Time_On, or may be set while Date_And_Time_On is null, and each
        /// setter raises only its own notification.
        /// </summary>
        public DateTime? Date_And_Time_Dispatched { get { return _Date_And_Time_Dispatched; } set { _Date_And_Time_Dispatched = value;  NotifyPropertyChanged("Date_And_Time_Dispatched"); } }

        public DateTime? Date_And_Time_On { get { return _Date_And_Time_On; } set { _Date_And_Time_On = value;  NotifyPropertyChanged("Date_And_Time_On"); } }

        public DateTime? Date_And_Time_Off { get { return _Date_And_Time_Off; } set { _Date_And_Time_Off = value;  NotifyPropertyChanged("Date_And_Time_Off"); } }

        public DateTime? Promised_Date_And_Time { get { return _Promised_Date_And_Time; } set { _Promised_Date_And_Time = value;  NotifyPropertyChanged("Promised_Date_And_Time"); } }

        /// <summary>
        /// The six contact and phone pairs are separate numbered properties rather than a
        /// collection. An empty slot is just an empty string, later pairs never shift up, and code
        /// reading them must name each property. Every Contact has attribute length 40 and every
        /// Phone has 21.
        /// </summary>
        [StringLengthAttribute(40)]
        public string Contact_1 { get { return _Contact_1; } set { _Contact_1 = value;  NotifyPropertyChanged("Contact_1"); } }

        [StringLengthAttribute(21)]
        public string Phone_1 { get { return _Phone_1; } set { _Phone_1 = value;  NotifyPropertyChanged("Phone_1"); } }

        [StringLengthAttribute(40)]
        public string Contact_2 { get { return _Contact_2; } set { _Contact_2 = value;  NotifyPropertyChanged("Contact_2"); } }

        [StringLengthAttribute(21)]
        public string Phone_2 { get { return _Phone_2; } set { _Phone_2 = value;  NotifyPropertyChanged("Phone_2"); } }

        [StringLengthAttribute(40)]
        public string Contact_3 { get { return _Contact_3; } set { _Contact_3 = value;  NotifyPropertyChanged("Contact_3"); } }

        [StringLengthAttribute(21)]
        public string Phone_3 { get { return _Phone_3; } set { _Phone_3 = value;  NotifyPropertyChanged("Phone_3"); } }

        [StringLengthAttribute(40)]
        public string Contact_4 { get { return _Contact_4; } set { _Contact_4 = value;  NotifyPropertyChanged("Contact_4"); } }

        [StringLengthAttribute(21)]
        public string Phone_4 { get { return _Phone_4; } set { _Phone_4 = value;  NotifyPropertyChanged("Phone_4"); } }

        [StringLengthAttribute(40)]
        public string Contact_5 { get { return _Contact_5; } set { _Contact_5 = value;  NotifyPropertyChanged("Contact_5"); } }

        [StringLengthAttribute(21)]
        public string Phone_5 { get { return _Phone_5; } set { _Phone_5 = value;  NotifyPropertyChanged("Phone_5"); } }

        [StringLengthAttribute(40)]
        public string Contact_6 { get { return _Contact_6; } set { _Contact_6 = value;  NotifyPropertyChanged("Contact_6"); } }

        [StringLengthAttribute(21)]
        public string Phone_6 { get { return _Phone_6; } set { _Phone_6 = value;  NotifyPropertyChanged("Phone_6"); } }

        /// <summary>
        /// UnInvoiced_Dispatch and PO_Received are plain ints defaulting to 0, and nothing in this
        /// class ties them to Invoiced or Purchase_Order.
        /// </summary>
        public int UnInvoiced_Dispatch { get { return _UnInvoiced_Dispatch; } set { _UnInvoiced_Dispatch = value;  NotifyPropertyChanged("UnInvoiced_Dispatch"); } }

        public int PO_Received { get { return _PO_Received; } set { _PO_Received = value;  NotifyPropertyChanged("PO_Received"); } }

        /// <summary>
        /// Quote, like the other strings, keeps its empty default until a setter replaces it.
        /// </summary>
        [StringLengthAttribute(10)]
        public string Quote { get { return _Quote; } set { _Quote = value;  NotifyPropertyChanged("Quote"); } }

        /// <summary>
        /// Each backing string starts as an empty string, so a new instance returns empty text
        /// rather than null from every string property; a null assigned through a setter is still
        /// stored and returned as null.
        /// </summary>
        private string _Dispatch = "";
        private string _Customer = "";
        private string _Customer_Full_Name = "";
        private string _Customer_Last_Name = "";
        private string _Customer_First_Name = "";
        private string _Location = "";
        private string _Location_Name = "";
        private string _Address_1 = "";
        private string _Address_2 = "";
        private string _City = "";
        private string _State = "";
        private string _Zip = "";
        private string _Zone = "";
        private string _Called_In_By = "";
        private string _Dispatch_Type = "";
        private string _Purchase_Order = "";
        /// <summary>
        /// Nullable DateTime fields have no initializer and so start null.
        /// </summary>
        private DateTime? _Date_Received;
        private string _Time_Received = "";
        private string _Received_By = "";
        private string _Priority = "";
        private string _Invoice = "";
        private DateTime? _Date_Completed;
        private string _Agreement = "";
        /// <summary>
        /// Int fields have no initializer and so start at 0.
        /// </summary>
        private int _Has_Agreement;
        private int _Invoiced;
        private string _Job = "";
        private string _Sales_Sort = "";
        private string _Notes = "";
        private string _Tech = "";
        private string _Tech_Name = "";
        private string _Status = "";
        private DateTime? _Date_And_Time_Dispatched;
        private DateTime? _Date_And_Time_On;
        private DateTime? _Date_And_Time_Off;
        private DateTime? _Promised_Date_And_Time;
        private string _Contact_1 = "";
        private string _Phone_1 = "";
        private string _Contact_2 = "";
        private string _Phone_2 = "";
        private string _Contact_3 = "";
        private string _Phone_3 = "";
        private string _Contact_4 = "";
        private string _Phone_4 = "";
        private string _Contact_5 = "";
        private string _Phone_5 = "";
        private string _Contact_6 = "";
        private string _Phone_6 = "";
        private int _UnInvoiced_Dispatch;
        private int _PO_Received;
        private string _Quote = "";

    }
}
