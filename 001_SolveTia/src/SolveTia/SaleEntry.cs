/*
 * Represents one line of a sale or quote: the part, its price and quantity, six tax values,
 * discounts and flat-rate repair pricing drawn from a list of FRP records. CalculatedAmount is
 * Price times Quan and is announced whenever either changes, while Amount is stored separately.
 * Setting NotFound, Serial, Accepted or IsQuote reruns EvalAttention and announces NeedsAttention,
 * AttentionReason and TextIntColor. Choosing a Repair or replacing FRPTypes runs SetRepair, which
 * clears the four FRP figures and, when a repair is named and the list has records, sets Price
 * from the matching record or from PriceFromInventory; price editing is locked in that same case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;

namespace SolveTia
{
    public class SaleEntry : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// A new GUID per instance keeps lines distinct until CopyFrom copies one across.
        /// </summary>
        protected Guid m_guidListID = Guid.NewGuid();
        public Guid ListID
        {
            get { return m_guidListID; }
            set { m_guidListID = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Part
        {
            get { return m_szPart; }
            set
            {
                m_szPart = value;
                RaisePropertyChanged(() => Part);
            }
        }
        protected string m_szPart = "";

        [System.ComponentModel.DefaultValue("")]
        public string Description
        {
            get { return m_szDescription; }
            set
            {
                m_szDescription = value;
                RaisePropertyChanged(() => Description);
            }
        }
        protected string m_szDescription = "";

        /// <summary>
        /// The setter also announces CalculatedAmount, since that value is derived from Price;
        /// SetRepair ends by assigning here, so repricing reaches bound views.
        /// </summary>
        [System.ComponentModel.DefaultValue(0.0)]
        public double Price
        {
            get { return m_dblPrice; }
            set
            {
                m_dblPrice = value;
                RaisePropertyChanged(() => Price);
                RaisePropertyChanged(() => CalculatedAmount);
            }
        }
        protected double m_dblPrice;

        /// <summary>
        /// Base price that SetRepair falls back to when a repair is named but no FRP record matches
        /// it; changing it alone does not reprice the line.
        /// </summary>
        [System.ComponentModel.DefaultValue(0.0)]
        public double PriceFromInventory
        {
            get { return m_dblPriceFromInventory; }
            set { m_dblPriceFromInventory = value; }
        }
        protected double m_dblPriceFromInventory;

        [System.ComponentModel.DefaultValue(0.0)]
        public double Quan
        {
            get { return m_dblQuan; }
            set
            {
                m_dblQuan = value;
                RaisePropertyChanged(() => Quan);
                RaisePropertyChanged(() => CalculatedAmount);
            }
        }
        protected double m_dblQuan;

        /// <summary>
        /// Stored independently of CalculatedAmount; nothing in this class keeps the two in step.
        /// </summary>
        [System.ComponentModel.DefaultValue(0.0)]
        public double Amount
        {
            get { return m_dblAmount; }
            set
            {
                m_dblAmount = value;
                RaisePropertyChanged(() => Amount);
            }
        }
        protected double m_dblAmount;

        public double CalculatedAmount
        {
            // Example: Price 12.5 and Quan 4 give 50; the value is recomputed on each read and
            // never stored.
            get { return Price * Quan; }
        }

        /// <summary>
        /// The six tax values and SalesTotalItemTax are plain stored numbers; they raise no
        /// notifications and play no part in CalculatedAmount.
        /// </summary>
        [System.ComponentModel.DefaultValue(0.0)]
        public double Tax1
        {
            get { return m_dblTax1; }
            set
            {
                m_dblTax1 = value;
            }
        }
        protected double m_dblTax1;

        [System.ComponentModel.DefaultValue(0.0)]
        public double Tax2
        {
            get { return m_dblTax2; }
            set
            {
                m_dblTax2 = value;
            }
        }
        protected double m_dblTax2;

        [System.ComponentModel.DefaultValue(0.0)]
        public double Tax3
        {
            get { return m_dblTax3; }
            set
            {
                m_dblTax3 = value;
            }
        }
        protected double m_dblTax3;

        [System.ComponentModel.DefaultValue(0.0)]
        public double Tax4
        {
            get { return m_dblTax4; }
            set
            {
                m_dblTax4 = value;
            }
        }
        protected double m_dblTax4;

        [System.ComponentModel.DefaultValue(0.0)]
        public double Tax5
        {
            get { return m_dblTax5; }
            set
            {
                m_dblTax5 = value;
            }
        }
        protected double m_dblTax5;

        [System.ComponentModel.DefaultValue(0.0)]
        public double Tax6
        {
            get { return m_dblTax6; }
            set
            {
                m_dblTax6 = value;
            }
        }
        protected double m_dblTax6;

        [System.ComponentModel.DefaultValue(0.0)]
        public double SalesTotalItemTax
        {
            get { return m_dblSalesTotalItemTax; }
            set
            {
                m_dblSalesTotalItemTax = value;
            }
        }
        protected double m_dblSalesTotalItemTax;

        [System.ComponentModel.DefaultValue("")]
        public string InvType
        {
            get { return m_szInvType; }
            set
            {
                m_szInvType = value;
            }
        }
        protected string m_szInvType = "";

        [System.ComponentModel.DefaultValue(false)]
        public bool Taxable
        {
            get { return m_bTaxable; }
            set
            {
                m_bTaxable = value;
                RaisePropertyChanged(() => Taxable);
            }
        }
        protected bool m_bTaxable = false;

        [System.ComponentModel.DefaultValue("")]
        public string EPAType
        {
            get { return m_szEPAType; }
            set
            {
                m_szEPAType = value;
                RaisePropertyChanged(() => EPAType);
            }
        }
        protected string m_szEPAType = "";

        [System.ComponentModel.DefaultValue("")]
        public string PartType
        {
            get { return m_szPartType; }
            set
            {
                m_szPartType = value;
            }
        }
        protected string m_szPartType = "";

        [System.ComponentModel.DefaultValue("")]
        public string Serial
        {
            get { return m_szSerial; }
            set
            {
                m_szSerial = value;
                RaisePropertyChanged(() => Serial);
                RaiseAttentionEvents();
            }
        }
        protected string m_szSerial = "";

        [System.ComponentModel.DefaultValue("")]
        public string JobClass
        {
            get { return m_szJobClass; }
            set
            {
                m_szJobClass = value;
            }
        }
        protected string m_szJobClass = "";

        /// <summary>
        /// DiscountPercent and DiscountAmount are stored as given and are not applied to Price,
        /// Amount or CalculatedAmount in this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(0.0)]
        public double DiscountPercent
        {
            get { return m_dblDiscountPercent; }
            set
            {
                m_dblDiscountPercent = value;
            }
        }
        protected double m_dblDiscountPercent = 0;

        [System.ComponentModel.DefaultValue(0.0)]
        public double DiscountAmount
        {
            get { return m_dblDiscountAmount; }
            set
            {
                m_dblDiscountAmount = value;
            }
        }
        protected double m_dblDiscountAmount = 0;

        [System.ComponentModel.DefaultValue("")]
        public string SalesType
        {
            get { return m_szSalesType; }
            set
            {
                m_szSalesType = value;
            }
        }
        protected string m_szSalesType = "";

        [System.ComponentModel.DefaultValue(0.0)]
        public double Usage
        {
            get { return m_dblUsage; }
            set
            {
                m_dblUsage = value;
            }
        }
        protected double m_dblUsage = 0;

        [System.ComponentModel.DefaultValue(false)]
        public bool EnteredOffline
        {
            get { return m_bEnteredOffline; }
            set
            {
                m_bEnteredOffline = value;
            }
        }
        protected bool m_bEnteredOffline = false;

        [System.ComponentModel.DefaultValue(true)]
        public bool Accepted
        {
            get { return m_bAccepted; }
            set
            {
                m_bAccepted = value;
                RaisePropertyChanged(() => Accepted);
                RaiseAttentionEvents();
            }
        }
        protected bool m_bAccepted = true;

        [System.ComponentModel.DefaultValue("")]
        public string Source { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool NotFound
        {
            get { return m_bNotFound; }
            set
            {
                m_bNotFound = value;
                RaisePropertyChanged(() => NotFound);
                RaiseAttentionEvents();
            }
        }
        protected bool m_bNotFound = false;

        /// <summary>
        /// True whenever EvalAttention last left a non-empty reason; it starts false because the
        /// reason starts empty.
        /// </summary>
        public bool NeedsAttention
        {
            get { return !string.IsNullOrEmpty(AttentionReason); }
        }

        private string m_AttentionReason = string.Empty;
        public string AttentionReason
        {
            get { return m_AttentionReason; }
        }

        /// <summary>
        /// Picks one reason in priority order: a part missing from inventory wins over a missing
        /// serial number, and the serial check applies only to non-quote lines whose PartType is
        /// exactly "Serial". Example: NotFound false, IsQuote false, PartType "Serial" and Serial
        /// "" give "Serial number is missing", while the same line with IsQuote true gives an empty
        /// reason. The result is kept in m_AttentionReason until the next call.
        /// </summary>
        public void EvalAttention()
        {
            if (m_bNotFound)
            {
                m_AttentionReason = "Part does not exist in inventory. Please remove it.";
                return;
            }
            if (!IsQuote && String.IsNullOrEmpty(m_szSerial) && m_szPartType == "Serial")
            {
                m_AttentionReason = "Serial number is missing";
                return;
            }
            m_AttentionReason = String.Empty;
        }

        /// <summary>
        /// Returns 0 for a line that needs no attention and 255 for one that does.
        /// </summary>
        public int TextIntColor
        {
            get
            {
                if (!NeedsAttention)
                    return 0;
                return 255;
            }
        }

        /// <summary>
        /// Evaluates before announcing, so listeners that read the three properties see the new
        /// reason; announcing first would hand them the old one.
        /// </summary>
        private void RaiseAttentionEvents()
        {
            EvalAttention();
            RaisePropertyChanged(() => NeedsAttention);
            RaisePropertyChanged(() => AttentionReason);
            RaisePropertyChanged(() => TextIntColor);
        }

        /// <summary>
        /// A quote line is exempt from the serial-number check, so changing this flag re-evaluates
        /// attention.
        /// </summary>
        public bool IsQuote
        {
            get { return m_IsQuote; }
            set
            {
                m_IsQuote = value;
                RaisePropertyChanged(() => IsQuote);
                RaiseAttentionEvents();
            }
        }
        private bool m_IsQuote = false;

        [System.ComponentModel.DefaultValue(true)]
        public bool Print
        {
            get { return m_bPrint; }
            set
            {
                m_bPrint = value;
            }
        }
        protected bool m_bPrint = true;

        [System.ComponentModel.DefaultValue("")]
        public string EntryID
        {
            get { return m_szEntryID; }
            set
            {
                m_szEntryID = value;
            }
        }
        protected string m_szEntryID = "";

        [System.ComponentModel.DefaultValue("")]
        public string AssemblyID
        {
            get { return m_szAssemblyID; }
            set
            {
                m_szAssemblyID = value;
            }
        }
        protected string m_szAssemblyID = "";

        [System.ComponentModel.DefaultValue(0.0)]
        public double FRPLab
        {
            get { return m_dblFRPLab; }
            set { m_dblFRPLab = value; }
        }
        protected double m_dblFRPLab;

        [System.ComponentModel.DefaultValue(0.0)]
        public double FRPMat
        {
            get { return m_dblFRPMat; }
            set { m_dblFRPMat = value; }
        }
        protected double m_dblFRPMat;

        [System.ComponentModel.DefaultValue(0.0)]
        public double FRPOther
        {
            get { return m_dblFRPOther; }
            set { m_dblFRPOther = value; }
        }
        protected double m_dblFRPOther;

        [System.ComponentModel.DefaultValue(0.0)]
        public double FRPPrice
        {
            get { return m_dblFRPPrice; }
            set { m_dblFRPPrice = value; }
        }
        protected double m_dblFRPPrice;

        /// <summary>
        /// Stores the name, reprices through SetRepair, then announces Repair and the two
        /// price-lock flags, which depend on Repair and on FRPTypes.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Repair
        {
            get { return m_szRepair; }
            set
            {
                m_szRepair = value;
                SetRepair(value);
                RaisePropertyChanged(() => Repair);
                RaisePropertyChanged(() => IsPriceReadonly);
                RaisePropertyChanged(() => IsPriceEditable);
            }
        }
        protected string m_szRepair = "";


        /// <summary>
        /// Replacing the list reapplies the current repair name to it, so the price and FRP figures
        /// follow the new records; the list is held by reference, not copied.
        /// </summary>
        public List<FRP> FRPTypes
        {
            get { return m_listFRP; }
            set
            {
                m_listFRP = value;
                SetRepair(m_szRepair);
            }
        }
        protected List<FRP> m_listFRP = new List<FRP>();

        /// <summary>
        /// Clears the four FRP figures, then returns early, leaving Price alone, when there is no
        /// list, the list is empty or no repair is named. Otherwise Price starts from
        /// PriceFromInventory and is replaced by the total of the first record whose RepType equals
        /// the name. Example: Labor 50, Material 20, MatlAddr 5 and Trip 10 give FRPLab 50, FRPMat
        /// 25, FRPOther 10, and FRPPrice and Price 85; with no matching record the FRP figures stay
        /// 0 and Price becomes PriceFromInventory.
        /// </summary>
        internal void SetRepair(string szRepair)
        {
            m_dblFRPLab = 0;
            m_dblFRPOther = 0;
            m_dblFRPMat = 0;
            m_dblFRPPrice = 0;
            if (m_listFRP == null || m_listFRP.Count == 0 || String.IsNullOrEmpty(szRepair))
                return;

            m_dblPrice = m_dblPriceFromInventory;
            foreach (FRP fRP in m_listFRP)
            {
                if (fRP.RepType == szRepair)
                {
                    m_dblFRPLab = fRP.Labor;
                    m_dblFRPOther = fRP.Trip;
                    m_dblFRPMat = fRP.Material + fRP.MatlAddr;
                    m_dblFRPPrice = fRP.Labor + fRP.Material + fRP.MatlAddr + fRP.Trip;
                    m_dblPrice = m_dblFRPPrice;
                    break;
                }
            }
            // Assigning through the property rather than the field raises the Price and
            // CalculatedAmount notifications.
            Price = m_dblPrice;
        }

        /// <summary>
        /// Returns the first record whose RepType equals Repair, or null when none matches; setting
        /// it routes through Repair, so it reprices the line.
        /// </summary>
        public FRP SelectedFRPType
        {
            get { return FRPTypes.Where(r => r.RepType == Repair).FirstOrDefault(); }
            set
            {
                Repair = value.RepType;
                RaisePropertyChanged(() => SelectedFRPType);
            }
        }

        public bool IsPriceEditable
        {
            get { return !IsPriceReadonly; }
        }

        /// <summary>
        /// Locked in the same case in which SetRepair sets the price itself: a repair is named and
        /// the list has records.
        /// </summary>
        public bool IsPriceReadonly
        {
            get
            {
                if (FRPTypes.Count > 0 && !String.IsNullOrEmpty(Repair))
                    return true;
                return false;
            }
        }


        /// <summary>
        /// Copies through the public setters, so each change is announced and attention is
        /// re-evaluated as Serial, NotFound, Accepted and IsQuote arrive; IsQuote comes after the
        /// other three, so the final evaluation sees the quote flag. ListID is copied, so both
        /// lines then share one ID, and the FRP list is shared by reference.
        /// </summary>
        public void CopyFrom(SaleEntry saleEntry)
        {
            ListID = saleEntry.ListID;
            Part = saleEntry.Part;
            Description = saleEntry.Description;
            Price = saleEntry.Price;
            Quan = saleEntry.Quan;
            Taxable = saleEntry.Taxable;
            Amount = saleEntry.Amount;
            Print = saleEntry.Print;
            Serial = saleEntry.Serial;
            DiscountAmount = saleEntry.DiscountAmount;
            DiscountPercent = saleEntry.DiscountPercent;
            Usage = saleEntry.Usage;
            EPAType = saleEntry.EPAType;
            SalesType = saleEntry.SalesType;
            InvType = saleEntry.InvType;
            PartType = saleEntry.PartType;
            PriceFromInventory = saleEntry.PriceFromInventory;
            EnteredOffline = saleEntry.EnteredOffline;
            NotFound = saleEntry.NotFound;
            Accepted = saleEntry.Accepted;
            Tax1 = saleEntry.Tax1;
            Tax2 = saleEntry.Tax2;
            Tax3 = saleEntry.Tax3;
            Tax4 = saleEntry.Tax4;
            Tax5 = saleEntry.Tax5;
            Tax6 = saleEntry.Tax6;
            IsQuote = saleEntry.IsQuote;
            // A source that has repair records and a positive Price but no inventory price passes
            // its Price down as PriceFromInventory, so SetRepair has a fallback. Example: Price
            // 40, PriceFromInventory 0 and a non-empty list give PriceFromInventory 40.
            if (saleEntry.FRPTypes != null && saleEntry.FRPTypes.Count() > 0 && saleEntry.Price > 0 && saleEntry.PriceFromInventory == 0)
                PriceFromInventory = saleEntry.Price;
            // These copied figures are cleared and recomputed by SetRepair when FRPTypes and
            // Repair are assigned just below.
            FRPLab = saleEntry.FRPLab;
            FRPMat = saleEntry.FRPMat;
            FRPOther = saleEntry.FRPOther;
            FRPPrice = saleEntry.FRPPrice;
            FRPTypes = saleEntry.FRPTypes;
            // Assigned last so the final Price and FRP figures come from the source's repair name
            // applied to the source's list, replacing the Price copied above when a repair is
            // named and the list has records.
            Repair = saleEntry.Repair;
        }

        /// <summary>
        /// For a line with InvType "P" and a non-empty EPAType, replaces each "##" in Description
        /// with Usage formatted by the "N" format under the current culture. Example: Usage 3 under
        /// an en-US culture turns "Uses ## lb" into "Uses 3.00 lb"; the change goes through the
        /// Description setter and is announced.
        /// </summary>
        public void DoLegacyWeirdness()
        {
            if (InvType == "P" && !String.IsNullOrEmpty(EPAType))
            {
                Description = Description.Replace("##", Usage.ToString("N"));
            }
        }
    }
}
