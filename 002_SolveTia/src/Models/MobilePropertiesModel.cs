/*
 * Holds a flat set of mobile settings: status and payment-method texts, print layout numbers, send
 * limits, numbered field selections for customer, equipment, agreement and history records, ten
 * message subject and body pairs, and GPS and server values. The class derives from nothing
 * declared here and uses auto-properties only, so unlike the other models it raises no change
 * notifications. All values are stored as assigned, with no checks and no links between them.
 */
namespace SolveTia.Models
{
    public class MobilePropertiesModel
    {
        /// <summary>
        /// Every string property is set to "" here, so none starts null. The int, decimal and bool
        /// properties keep their type defaults of 0 and false, so all Allow flags start false.
        /// </summary>
        public MobilePropertiesModel()
        {
            CompleteStatus = "";
            PaymentMethodCheck = "";
            PaymentMethodCash = "";
            PaymentMethodCreditCard = "";
            PaymentMethodMasterCard = "";
            PaymentMethodVisa = "";
            PaymentMethodDiscover = "";
            PaymentMethodAMEX = "";
            Port = "";
            MessageSubject1 = "";
            MessageSubject2 = "";
            MessageSubject3 = "";
            MessageSubject4 = "";
            MessageSubject5 = "";
            MessageSubject6 = "";
            MessageSubject7 = "";
            MessageSubject8 = "";
            MessageSubject9 = "";
            MessageSubject10 = "";
            MessageBody1 = "";
            MessageBody2 = "";
            MessageBody3 = "";
            MessageBody4 = "";
            MessageBody5 = "";
            MessageBody6 = "";
            MessageBody7 = "";
            MessageBody8 = "";
            MessageBody9 = "";
            MessageBody10 = "";
            MapPointServerID = "";
            UpdateFlags = "";
        }

        public string CompleteStatus { get; set; }
        /// <summary>
        /// MaxCallsPerTech, InvoiceType, Copies and the other counts start at 0 and take any int,
        /// negative included.
        /// </summary>
        public int MaxCallsPerTech { get; set; }
        public int InvoiceType { get; set; }
        public int Copies { get; set; }
        public bool FlatRateTaxPrint { get; set; }
        /// <summary>
        /// The offsets are decimals starting at 0 and are stored without range checks.
        /// </summary>
        public decimal TopOffset { get; set; }
        public decimal LeftOffset { get; set; }
        public string PaymentMethodCheck { get; set; }
        public string PaymentMethodCash { get; set; }
        public string PaymentMethodCreditCard { get; set; }
        public string PaymentMethodMasterCard { get; set; }
        public string PaymentMethodVisa { get; set; }
        public string PaymentMethodDiscover { get; set; }
        public string PaymentMethodAMEX { get; set; }
        public int NumberOfHistoryRecords { get; set; }
        public int DaysInAdvanceToSend { get; set; }
        public bool AllowNewDispatch { get; set; }
        public bool AllowNewCustomer { get; set; }
        public string Port { get; set; }
        /// <summary>
        /// Each record type has ten numbered int slots. Fields ending in 1 to 10 are separate
        /// properties, not a list, so code that walks them must name each one.
        /// </summary>
        public int CustomerField1 { get; set; }
        public int CustomerField2 { get; set; }
        public int CustomerField3 { get; set; }
        public int CustomerField4 { get; set; }
        public int CustomerField5 { get; set; }
        public int CustomerField6 { get; set; }
        public int CustomerField7 { get; set; }
        public int CustomerField8 { get; set; }
        public int CustomerField9 { get; set; }
        public int CustomerField10 { get; set; }
        public int EquipmentField1 { get; set; }
        public int EquipmentField2 { get; set; }
        public int EquipmentField3 { get; set; }
        public int EquipmentField4 { get; set; }
        public int EquipmentField5 { get; set; }
        public int EquipmentField6 { get; set; }
        public int EquipmentField7 { get; set; }
        public int EquipmentField8 { get; set; }
        public int EquipmentField9 { get; set; }
        public int EquipmentField10 { get; set; }
        public int AgreementField1 { get; set; }
        public int AgreementField2 { get; set; }
        public int AgreementField3 { get; set; }
        public int AgreementField4 { get; set; }
        public int AgreementField5 { get; set; }
        public int AgreementField6 { get; set; }
        public int AgreementField7 { get; set; }
        public int AgreementField8 { get; set; }
        public int AgreementField9 { get; set; }
        public int AgreementField10 { get; set; }
        public int HistoryField1 { get; set; }
        public int HistoryField2 { get; set; }
        public int HistoryField3 { get; set; }
        public int HistoryField4 { get; set; }
        public int HistoryField5 { get; set; }
        public int HistoryField6 { get; set; }
        public int HistoryField7 { get; set; }
        public int HistoryField8 { get; set; }
        public int HistoryField9 { get; set; }
        public int HistoryField10 { get; set; }
        /// <summary>
        /// MessageSubjectN and MessageBodyN share the same number N, from 1 to 10. Nothing here
        /// links a subject to its body beyond that shared number.
        /// </summary>
        public string MessageSubject1 { get; set; }
        public string MessageSubject2 { get; set; }
        public string MessageSubject3 { get; set; }
        public string MessageSubject4 { get; set; }
        public string MessageSubject5 { get; set; }
        public string MessageSubject6 { get; set; }
        public string MessageSubject7 { get; set; }
        public string MessageSubject8 { get; set; }
        public string MessageSubject9 { get; set; }
        public string MessageSubject10 { get; set; }
        public string MessageBody1 { get; set; }
        public string MessageBody2 { get; set; }
        public string MessageBody3 { get; set; }
        public string MessageBody4 { get; set; }
        public string MessageBody5 { get; set; }
        public string MessageBody6 { get; set; }
        public string MessageBody7 { get; set; }
        public string MessageBody8 { get; set; }
        public string MessageBody9 { get; set; }
        public string MessageBody10 { get; set; }
        /// <summary>
        /// GPSInterval and MapPointServerPort start at 0 and take any int, with no check on range.
        /// </summary>
        public int GPSInterval { get; set; }
        public int EquipmentSendWithDispatch { get; set; }
        public string MapPointServerID { get; set; }
        public int MapPointServerPort { get; set; }
        public string UpdateFlags { get; set; }
        /// <summary>
        /// These permission flags start false and default to denying until they are assigned.
        /// </summary>
        public bool AllowEditStatusTime { get; set; }
        public bool AllowAddAttachedDocuments { get; set; }
        public bool AllowViewAttachedDocuments { get; set; }
    }
}
