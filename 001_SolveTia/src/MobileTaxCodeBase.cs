/*
 * Computes line and document taxes for a sales record under a tax code that reads six rated slots,
 * and totals the exempt amount. Each slot in Items has a Rate and flags choosing whether it taxes
 * labor, material, other or agreement amounts. SalesTax picks amount-based or cost-based taxing,
 * and PiggyBacked makes later slots also tax the tax of earlier slots. CalculateTax calls
 * CalculateLineItemTax for taxed lines, which calls CalculateTaxLow once per slot; it then nudges
 * each slot's line taxes toward a tax on the summed bases and writes them into each record. Load,
 * Save, Delete and SetConnection are stubs.
 */
using System;
using RalroVo;
using RalroVolementary;

public class MobileTaxCodeBase
{
	private string m_Code = "";
	private string m_Desc = "";
	/// <summary>
	/// Defaults to true, and then CalculateTax taxes each taxed line's Amount; when false, only
	/// lines of type M, E or F are taxed, on Cost times Quantity.
	/// </summary>
	private bool m_SalesTax = true;
    /// <summary>
    /// When set, each slot's line tax also taxes the tax of the earlier slots; see
    /// CalculateLineItemTax.
    /// </summary>
    private bool m_Piggybacked;
	private string m_RWTaxGroup = "";
	private string m_QBListID = "";
	private string m_CostAccount = "";
    /// <summary>
    /// Created with the object, so Clear, Add and the indexer work at once; CalculateTax reads
    /// positions 0 to 5 as tax slots 1 to 6.
    /// </summary>
    private MobileTaxItemLines m_Items = new MobileTaxItemLines();
    /// <summary>
    /// Written only by CalculateTax, and zero until the first call.
    /// </summary>
    private double m_Exempt;
    private bool m_GSTPSTTax;

    /// <summary>
    /// Does nothing here; because it is virtual, a derived class can override it to accept a
    /// connection object.
    /// </summary>
    public virtual void SetConnection(object Conn)
	{
	}

	public MobileTaxItemLines Items
	{
		get
		{
			return m_Items;
		}
		set
		{
			m_Items = value;
		}
	}

	/// <summary>
	/// Read-only view of the exempt total from the last CalculateTax: untaxed lines plus taxed
	/// bases in categories that no slot taxes.
	/// </summary>
	public double CalculatedExempt
	{
		get
		{
			return m_Exempt;
		}
	}

	/// <summary>
	/// Empties the slot list, after which CalculateTax returns at once with a zero exempt total.
	/// </summary>
	public void Clear()
	{
		m_Items.Clear();
	}
	public string Code
	{
		get
		{
			return m_Code;
		}
		set
		{
			m_Code = value;
		}
	}
	public string Description
	{
		get
		{
			return m_Desc;
		}
		set
		{
			m_Desc = value;
		}
	}
	public bool SalesTax
	{
		get
		{
			return m_SalesTax;
		}
		set
		{
			m_SalesTax = value;
		}
	}
    public bool GSTPSTTax
    {
        get
        {
            return m_GSTPSTTax;
        }
        set
        {
            m_GSTPSTTax = value;
        }
    }
	public string RWTaxGroup
	{
		get
		{
			return m_RWTaxGroup;
		}
		set
		{
			m_RWTaxGroup = value;
		}
	}
	public string CostAccount
	{
		get
		{
			return m_CostAccount;
		}
		set
		{
            m_CostAccount = value;
		}
	}
	public string QBListID
	{
		get
		{
			return m_QBListID;
		}
		set
		{
			m_QBListID = value;
		}
	}
    public bool PiggyBacked
    {
        get 
        {
            return m_Piggybacked;
        }
        set
        {
            m_Piggybacked = value;
        }
    }
    /// <summary>
    /// The base version only clears the slots and reports success, leaving Code and the other
    /// fields as they were; the Code argument is not used.
    /// </summary>
    public virtual bool Load(string Code)
    {
        m_Items.Clear();
        return true;
    }

    /// <summary>
    /// The base version stores nothing and returns false.
    /// </summary>
    public virtual bool Save()
    {
        return false;
    }

    public virtual bool Delete(string Code)
    {
        return false;
    }


	/// <summary>
	/// Appends a slot and returns the new count, so adding to a code that has two slots returns 3.
	/// Position matters: position 0 feeds Tax1 and position 5 feeds Tax6.
	/// </summary>
	public virtual int Add( MobileTaxItemLine value )
	{
		 m_Items.Add(value);
		 return m_Items.Count;
	}
	/// <summary>
	/// Gets or sets a slot by zero-based position, casting the stored item to MobileTaxItemLine.
	/// </summary>
	public virtual MobileTaxItemLine this[int Index]
	{
		get
		{
			return (MobileTaxItemLine)m_Items[Index];
		}
		set
		{
			m_Items[Index] = value;
		}
	}
	/// <summary>
	/// Adds up the Rate of every slot, whatever its flags: slots rated 5 and 7 give 12, and an
	/// empty list gives 0.
	/// </summary>
	public double GetTotalTax()
	{
		double dblTax;
		MobileTaxItemLines objItems = this.Items;
		dblTax = 0.0;
        foreach (MobileTaxItemLine objItem in objItems)
			dblTax = dblTax + objItem.Rate;
		return dblTax;
	}
    /// <summary>
    /// Unless the code has no slots, fills Tax1 to Tax6 on every record of obj and sets
    /// CalculatedExempt. For each record it computes the slot taxes into six arrays and sums the
    /// category bases LabTax, MatTax, OtherTax and SATax, plus the piggyback bases. For each slot
    /// it then compares the summed line taxes with CalculateTaxLow on the summed bases, shifts line
    /// taxes by 0.01 until both round to the same cent, and finally writes the arrays into the
    /// records. With RoundFlatRate set, repair lines may also have Labor, Amount and Price changed.
    /// </summary>
    public void CalculateTax(ref MobileSalesRecordBase obj, bool RoundFlatRate)
    {

        int i;
        double DocTax;
        double DocAmount;
        double LabTax = 0;
        double MatTax = 0;
        double OtherTax = 0;
        double SATax = 0;
        double DiminTax = 0;
        double SABase = 0;
        double PiggyTotal = 0;

        double[] Tax1Array, Tax2Array, Tax3Array, Tax4Array, Tax5Array, Tax6Array;
        double Tax1Running = 0;
        double Tax2Running = 0;
        double Tax3Running = 0;
        double Tax4Running = 0;
        double Tax5Running = 0;
        double Tax6Running = 0;

        double TotalActual;
        double RoundedAmount;
        int Loops;

        // One entry per record, indexed like obj; Count - 1 + 1 is just Count, and the entries
        // start at zero, so skipped records add nothing.
        Tax1Array = new double[obj.Items.Count - 1 + 1];
        Tax2Array = new double[obj.Items.Count - 1 + 1];
        Tax3Array = new double[obj.Items.Count - 1 + 1];
        Tax4Array = new double[obj.Items.Count - 1 + 1];
        Tax5Array = new double[obj.Items.Count - 1 + 1];
        Tax6Array = new double[obj.Items.Count - 1 + 1];

        LabTax = 0;
        MatTax = 0;
        OtherTax = 0;
        DiminTax = 0;
        SATax = 0;
        SABase = 0;

		// Reset before the empty-code check, so a code with no slots reports zero exemption and
		// leaves the records' Tax fields as they were.
		m_Exempt = 0;

        if (this.Items.Count == 0)
			return;

        DocAmount = 0;
        DocTax = 0;

		for ( i = 0; i <= obj.Items.Count - 1; i++ )
		{
			MobileSalesLedRecord objRecord;
			objRecord = obj[i];

            if (objRecord.Taxed)
            {
                if (this.SalesTax)
                {
                    CalculateLineItemTax(objRecord.Repair, objRecord.Amount, objRecord.Labor, objRecord.Material,
                    objRecord.Other, objRecord.ProductType, ref Tax1Array[i], ref Tax2Array[i],
                    ref Tax3Array[i], ref Tax4Array[i], ref Tax5Array[i], ref Tax6Array[i]);
                    // Flat-rate rounding applies only to repair lines: when Amount plus the six
                    // taxes is not a whole number, Labor absorbs the difference. Example: Amount
                    // 100 with taxes of 7.35 gives 107.35, rounded to 107, so Labor drops by 0.35
                    // and Amount is rebuilt from Labor + Material + Other. Math.Round without a
                    // mode sends halves to even, so 106.50 becomes 106. The taxes already in the
                    // arrays are kept.
                    if (RoundFlatRate && objRecord.Repair != "")
                    {
                        if (Math.Round(objRecord.Amount + Tax1Array[i] + Tax2Array[i] + Tax3Array[i] +
                                       Tax4Array[i] + Tax5Array[i] + Tax6Array[i], 0) !=
                            (objRecord.Amount + Tax1Array[i] + Tax2Array[i] + Tax3Array[i] + Tax4Array[i] +
                             Tax5Array[i] + Tax6Array[i]))
                        {
                            RoundedAmount =
                                Math.Round(
                                    objRecord.Amount + Tax1Array[i] + Tax2Array[i] + Tax3Array[i] + Tax4Array[i] +
                                    Tax5Array[i] + Tax6Array[i], 0);
                            objRecord.Labor =
                                Math.Round(objRecord.Labor - ((objRecord.Amount + Tax1Array[i] + Tax2Array[i] +
                                                             Tax3Array[i] + Tax4Array[i] + Tax5Array[i] + Tax6Array[i]) -
                                                              RoundedAmount), 2);
                            objRecord.Amount = Math.Round(objRecord.Labor + objRecord.Material + objRecord.Other, 2);
                            // A zero Quantity yields a non-finite double here rather than an
                            // exception.
                            objRecord.Price = Math.Round(objRecord.Amount / objRecord.Quantity, 2);
                        }
                        // Repair lines add their own Labor, Material and Other split to the bases,
                        // using Labor after any rounding adjustment.
                        LabTax = LabTax + objRecord.Labor;
                        MatTax = MatTax + objRecord.Material;
                        OtherTax = OtherTax + objRecord.Other;
                    }
                    else if (objRecord.Repair.Length > 0)
                    {
                        LabTax = LabTax + objRecord.Labor;
                        MatTax = MatTax + objRecord.Material;
                        OtherTax = OtherTax + objRecord.Other;
                    }
                    else
                    {
                        // Non-repair lines add their whole Amount to one base by ProductType: L to
                        // labor, M and E to material, A to SATax, and O, D and C to other; any
                        // other type adds to no base.
                        if (objRecord.ProductType == "L")
                            LabTax = LabTax + objRecord.Amount;
                        else if (objRecord.ProductType == "M")
                            MatTax = MatTax + objRecord.Amount;
                        else if (objRecord.ProductType == "E")
                            MatTax = MatTax + objRecord.Amount;
                        else if (objRecord.ProductType == "A")
                            SATax = SATax + objRecord.Amount;
                        else if (objRecord.ProductType == "O" || objRecord.ProductType == "D" ||
                                 objRecord.ProductType == "C")
                            OtherTax = OtherTax + objRecord.Amount;
                    }
                    // Piggyback bases for the reconciliation: DiminTax sums slot 1 tax for slot 2,
                    // SABase sums slots 1 and 2 for slot 3, and PiggyTotal sums slots 1 to 3 for
                    // slot 4.
                    if (PiggyBacked)
                    {
                        DiminTax = DiminTax + Tax1Array[i];
                        SABase = SABase + Tax1Array[i] + Tax2Array[i];
                        PiggyTotal = PiggyTotal + Tax1Array[i] + Tax2Array[i] + Tax3Array[i];
                    }
                }
                else
                {
                    // With SalesTax off, only material-like types are taxed, on Cost times
                    // Quantity instead of Amount, and F is passed as M so that it is treated as
                    // material; Cost 4 with Quantity 3 gives a base of 12.
                    if (objRecord.ProductType == "M" || objRecord.ProductType == "E" || objRecord.ProductType == "F")
                    {
                        CalculateLineItemTax(objRecord.Repair, objRecord.Cost*objRecord.Quantity, 0,
                            objRecord.Cost*objRecord.Quantity, 0,
                            objRecord.ProductType == "F" ? "M" : objRecord.ProductType, ref Tax1Array[i], ref Tax2Array[i],
                            ref Tax3Array[i], ref Tax4Array[i], ref Tax5Array[i], ref Tax6Array[i]);
                        MatTax = MatTax + objRecord.Cost*objRecord.Quantity;
                    }
                    else
                    {
                        Tax1Array[i] = 0;
                        Tax2Array[i] = 0;
                        Tax3Array[i] = 0;
                        Tax4Array[i] = 0;
                        Tax5Array[i] = 0;
                        Tax6Array[i] = 0;
                    }
                }

            }
            else
            {
                // Untaxed lines count as exempt except those whose Product is SUB.
                if (objRecord.Product != "SUB")
                    m_Exempt += objRecord.Amount;
            }

			DocAmount = DocAmount+ objRecord.Amount;
			DocTax = DocTax + Tax1Array[i] + Tax2Array[i] + Tax3Array[i] + Tax4Array[i] + Tax5Array[i] + Tax6Array[i];

            // Per-slot running sums of the line taxes, compared below with each slot's tax on the
            // summed bases.
            Tax1Running = Tax1Running + Tax1Array[i];
            Tax2Running = Tax2Running + Tax2Array[i];
            Tax3Running = Tax3Running + Tax3Array[i];
            Tax4Running = Tax4Running + Tax4Array[i];
            Tax5Running = Tax5Running + Tax5Array[i];
            Tax6Running = Tax6Running + Tax6Array[i];

        }

		// A category's base becomes exempt only when none of the six slots taxes it; if any slot
		// taxes labor, LabTax stays out of the exempt total. These checks read positions 0 to 5,
		// so six slots are expected.
		if(this[0].Labor==false && this[1].Labor==false && this[2].Labor==false &&  this[3].Labor==false && this[4].Labor==false && this[5].Labor==false)
			m_Exempt = m_Exempt + LabTax;
		if(this[0].Material==false && this[1].Material==false && this[2].Material==false && this[3].Material==false && this[4].Material==false && this[5].Material==false)
			m_Exempt = m_Exempt + MatTax;
		if(this[0].Other==false && this[1].Other==false && this[2].Other==false && this[3].Other==false && this[4].Other==false && this[5].Other==false)
			m_Exempt = m_Exempt + OtherTax;
		if(this[0].Agreement==false && this[1].Agreement==false && this[2].Agreement==false && this[3].Agreement==false && this[4].Agreement==false && this[5].Agreement==false)
			m_Exempt = m_Exempt+ SATax;

        // Slot 1 reconciliation: the tax on the summed bases is the target, and each pass moves
        // every eligible line by 0.01 toward it until both round to the same cent. Example at rate
        // 7 on three material lines of 0.10, assuming FinRound rounds to the nearest cent: each
        // line's 0.007 becomes 0.01, so the running total is 0.03, while 0.30 × 7 / 100 = 0.021
        // gives 0.02. The first line drops to 0.00 and the loop ends.
        TotalActual = CalculateTaxLow(this[0].Rate, this[0].Labor, this[0].Material, this[0].Other, this[0].Agreement, LabTax, MatTax, OtherTax, SATax, 0);
        if (Math.Round(TotalActual,2) != Math.Round(Tax1Running,2))
        {
            Loops = 0;
            while (Math.Round(TotalActual, 2) != Math.Round(Tax1Running, 2))
            {
                for (i = 0; i <= obj.Items.Count - 1; i++)
                {
                    // Repair lines keep their computed tax; only lines with an empty Repair are
                    // adjusted.
                    if (obj[i].Repair == "")
                    {
                        if (Tax1Running > TotalActual)
                        {
                            // A line with no tax in this slot is never given any, so untaxed lines
                            // stay at zero.
                            if (Tax1Array[i] != 0)
                            {
                                Tax1Array[i] = Tax1Array[i] - (double)0.01;
                                Tax1Running = Tax1Running - (double)0.01;
                                DocTax = DocTax - (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        else
                        {
                            if (Tax1Array[i] != 0)
                            {
                                Tax1Array[i] = Tax1Array[i] + (double)0.01;
                                Tax1Running = Tax1Running + (double)0.01;
                                DocTax = DocTax + (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        // Leaves the pass as soon as the target is met, so only as many lines as
                        // needed shift by a cent.
                        if (Math.Round(TotalActual, 2) == Math.Round(Tax1Running, 2))
                            break;
                    }
                }
                // At most 20 passes; if no line can move, the loop stops here and leaves the
                // totals as they stand.
                Loops = Loops + 1;
                if ((Loops == 20))
                    break;
            }
        }

        // The slot 2 target adds the summed slot 1 tax of piggybacked lines (zero otherwise) as an
        // extra base; the loop works as for slot 1.
        TotalActual = CalculateTaxLow(this[1].Rate, this[1].Labor, this[1].Material, this[1].Other, this[1].Agreement, LabTax, MatTax, OtherTax, SATax, DiminTax);
        if (Math.Round(TotalActual, 2) != Math.Round(Tax2Running, 2))
        {
            Loops = 0;
            while (Math.Round(TotalActual, 2) != Math.Round(Tax2Running, 2))
            {
                for (i = 0; i <= obj.Items.Count - 1; i++)
                {
                    if (obj[i].Repair == "")
                    {
                        if (Tax2Running > TotalActual)
                        {
                            if (Tax2Array[i] != 0)
                            {
                                Tax2Array[i] = Tax2Array[i] - (double)0.01;
                                Tax2Running = Tax2Running - (double)0.01;
                                DocTax = DocTax - (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        else
                        {
                            if (Tax2Array[i] != 0)
                            {
                                Tax2Array[i] = Tax2Array[i] + (double)0.01;
                                Tax2Running = Tax2Running + (double)0.01;
                                DocTax = DocTax + (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        if (Math.Round(TotalActual, 2) == Math.Round(Tax2Running, 2))
                            break;
                    }
                }
                Loops = Loops + 1;
                if ((Loops == 20))
                    break;
            }
        }

        // The slot 3 target uses SABase, the summed slot 1 and 2 taxes of piggybacked lines, as
        // its extra base.
        TotalActual = CalculateTaxLow(this[2].Rate, this[2].Labor, this[2].Material, this[2].Other, this[2].Agreement, LabTax, MatTax, OtherTax, SATax, SABase);
        if (Math.Round(TotalActual, 2) != Math.Round(Tax3Running, 2))
        {
            Loops = 0;
            while (Math.Round(TotalActual, 2) != Math.Round(Tax3Running, 2))
            {
                for (i = 0; i <= obj.Items.Count - 1; i++)
                {
                    if (obj[i].Repair == "")
                    {
                        if (Tax3Running > TotalActual)
                        {
                            if (Tax3Array[i] != 0)
                            {
                                Tax3Array[i] = Tax3Array[i] - (double)0.01;
                                Tax3Running = Tax3Running - (double)0.01;
                                DocTax = DocTax - (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        else
                        {
                            if (Tax3Array[i] != 0)
                            {
                                Tax3Array[i] = Tax3Array[i] + (double)0.01;
                                Tax3Running = Tax3Running + (double)0.01;
                                DocTax = DocTax + (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        if (Math.Round(TotalActual, 2) == Math.Round(Tax3Running, 2))
                            break;
                    }
                }
                Loops = Loops + 1;
                if ((Loops == 20))
                    break;
            }
        }

        // The slot 4 target uses PiggyTotal, the summed slot 1 to 3 taxes, as its extra base.
        TotalActual = CalculateTaxLow(this[3].Rate, this[3].Labor, this[3].Material, this[3].Other, this[3].Agreement, LabTax, MatTax, OtherTax, SATax, PiggyTotal);
        if (Math.Round(TotalActual, 2) != Math.Round(Tax4Running, 2))
        {
            Loops = 0;
            while (Math.Round(TotalActual, 2) != Math.Round(Tax4Running, 2))
            {
                for (i = 0; i <= obj.Items.Count - 1; i++)
                {
                    if (obj[i].Repair == "")
                    {
                        if (Tax4Running > TotalActual)
                        {
                            if (Tax4Array[i] != 0)
                            {
                                Tax4Array[i] = Tax4Array[i] - (double)0.01;
                                Tax4Running = Tax4Running - (double)0.01;
                                DocTax = DocTax - (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        else
                        {
                            if (Tax4Array[i] != 0)
                            {
                                Tax4Array[i] = Tax4Array[i] + (double)0.01;
                                Tax4Running = Tax4Running + (double)0.01;
                                DocTax = DocTax + (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        if (Math.Round(TotalActual, 2) == Math.Round(Tax4Running, 2))
                            break;
                    }
                }
                Loops = Loops + 1;
                if ((Loops == 20))
                    break;
            }
        }

        // Slots 5 and 6 get no extra base in their targets.
        TotalActual = CalculateTaxLow(this[4].Rate, this[4].Labor, this[4].Material, this[4].Other, this[4].Agreement, LabTax, MatTax, OtherTax, SATax, 0);
        if (Math.Round(TotalActual, 2) != Math.Round(Tax5Running, 2))
        {
            Loops = 0;
            while (Math.Round(TotalActual, 2) != Math.Round(Tax5Running, 2))
            {
                for (i = 0; i <= obj.Items.Count - 1; i++)
                {
                    if (obj[i].Repair == "")
                    {
                        if (Tax5Running > TotalActual)
                        {
                            if (Tax5Array[i] != 0)
                            {
                                Tax5Array[i] = Tax5Array[i] - (double)0.01;
                                Tax5Running = Tax5Running - (double)0.01;
                                DocTax = DocTax - (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        else
                        {
                            if (Tax5Array[i] != 0)
                            {
                                Tax5Array[i] = Tax5Array[i] + (double)0.01;
                                Tax5Running = Tax5Running + (double)0.01;
                                DocTax = DocTax + (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        if (Math.Round(TotalActual, 2) == Math.Round(Tax5Running, 2))
                            break;
                    }
                }
                Loops = Loops + 1;
                if ((Loops == 20))
                    break;
            }
        }

        TotalActual = CalculateTaxLow(this[5].Rate, this[5].Labor, this[5].Material, this[5].Other, this[5].Agreement, LabTax, MatTax, OtherTax, SATax, 0);
        if (Math.Round(TotalActual, 2) != Math.Round(Tax6Running, 2))
        {
            Loops = 0;
            while (Math.Round(TotalActual, 2) != Math.Round(Tax6Running, 2))
            {
                for (i = 0; i <= obj.Items.Count - 1; i++)
                {
                    if (obj[i].Repair == "")
                    {
                        if (Tax6Running > TotalActual)
                        {
                            if (Tax6Array[i] != 0)
                            {
                                Tax6Array[i] = Tax6Array[i] - (double)0.01;
                                Tax6Running = Tax6Running - (double)0.01;
                                DocTax = DocTax - (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        else
                        {
                            if (Tax6Array[i] != 0)
                            {
                                Tax6Array[i] = Tax6Array[i] + (double)0.01;
                                Tax6Running = Tax6Running + (double)0.01;
                                DocTax = DocTax + (double)0.01;
                                DocAmount = DocAmount - (double)0.01;
                            }
                        }
                        if (Math.Round(TotalActual, 2) == Math.Round(Tax6Running, 2))
                            break;
                    }
                }
                Loops = Loops + 1;
                if ((Loops == 20))
                    break;
            }
        }

        // Writes each slot's adjusted tax to the record, rounded to two places so that the
        // repeated 0.01 steps leave no floating-point residue.
        for (i = 0; i <= obj.Items.Count - 1; i++)
        {
            MobileSalesLedRecord objRecord;
            objRecord = obj[i];
            objRecord.Tax1 = Math.Round(Tax1Array[i], 2);
            objRecord.Tax2 = Math.Round(Tax2Array[i], 2);
            objRecord.Tax3 = Math.Round(Tax3Array[i], 2);
            objRecord.Tax4 = Math.Round(Tax4Array[i], 2);
            objRecord.Tax5 = Math.Round(Tax5Array[i], 2);
            objRecord.Tax6 = Math.Round(Tax6Array[i], 2);
        }
	}

    /// <summary>
    /// Computes one line's six slot taxes into the ref arguments. Non-repair lines put the whole
    /// Amount into one base chosen by pType, and repair lines use the LaborRet, MatRet and OtherRet
    /// split. Each slot then taxes the bases its flags select through CalculateTaxLow. On repair
    /// lines, Amount is only tested for zero.
    /// </summary>
    public void CalculateLineItemTax(string Repair, double Amount, double LaborRet, double MatRet, double OtherRet, string pType,
        ref double Tax1, ref double Tax2, ref double Tax3, ref double Tax4, ref double Tax5, ref double Tax6)
    {

        double Labor;
        double Mat;
        double Other;
        double SABase;
        double Diminishing;
        Tax1 = 0;
        Tax2 = 0;
        Tax3 = 0;
        Tax4 = 0;


        // A zero Amount skips every slot calculation, even on a repair line whose split is not
        // zero.
        if (Amount != 0)
        {
            Diminishing = 0;
            // An empty Repair lets the product type pick the single base, and F or any other
            // unlisted type leaves every base at zero; CalculateTax passes F as M so that such
            // lines are taxed as material.
            if (Repair.Length == 0)
            {
                Labor = 0;
                Mat = 0;
                Other = 0;
                SABase = 0;

                if (pType == "L")
                    Labor = Amount;
                else if (pType == "M" || pType == "E")
                    Mat = Amount;
                else if (pType == "A")
                    SABase = Amount;
                else if (pType == "O" || pType == "D" || pType == "C")
                    Other = Amount;
            }
            else
            {
                // Repair lines use the caller's labor, material and other split and never the
                // agreement base.
                Labor = LaborRet;
                Mat = MatRet;
                Other = OtherRet;
                SABase = 0;
            }
            // Each slot's Rate is rounded to three places here and again to five inside
            // CalculateTaxLow, so the three-place value applies; the reconciliation target in
            // CalculateTax passes the rate unrounded, so 7.1234 is used there but 7.123 here.
            Tax1 = CalculateTaxLow(Math.Round((double)this[0].Rate, 3), this[0].Labor, this[0].Material, this[0].Other, this[0].Agreement, Labor, Mat, Other, SABase, Diminishing);
            // Piggybacking feeds each slot's tax into the base of the following slots. Example: a
            // material Amount of 100, with slot 1 at 5 and slot 2 at 7, both taxing material: Tax1
            // is 5.00, Diminishing becomes 5, and Tax2 is (100 × 7 + 5 × 7) / 100 = 7.35.
            if (this.PiggyBacked)
                Diminishing = Diminishing + Tax1;
            Tax2 = CalculateTaxLow(Math.Round((double)this[1].Rate, 3), this[1].Labor, this[1].Material, this[1].Other, this[1].Agreement, Labor, Mat, Other, SABase, Diminishing);
            if (this.PiggyBacked)
                Diminishing = Diminishing + Tax2;
            Tax3 = CalculateTaxLow(Math.Round((double)this[2].Rate, 3), this[2].Labor, this[2].Material, this[2].Other, this[2].Agreement, Labor, Mat, Other, SABase, Diminishing);
            if (this.PiggyBacked)
                Diminishing = Diminishing + Tax3;
            Tax4 = CalculateTaxLow(Math.Round((double)this[3].Rate, 3), this[3].Labor, this[3].Material, this[3].Other, this[3].Agreement, Labor, Mat, Other, SABase, Diminishing);
            if (this.PiggyBacked)
                Diminishing = Diminishing + Tax4;
            Tax5 = CalculateTaxLow(Math.Round((double)this[4].Rate, 3), this[4].Labor, this[4].Material, this[4].Other, this[4].Agreement, Labor, Mat, Other, SABase, Diminishing);
            if (this.PiggyBacked)
                Diminishing = Diminishing + Tax5;
            Tax6 = CalculateTaxLow(Math.Round((double)this[5].Rate, 3), this[5].Labor, this[5].Material, this[5].Other, this[5].Agreement, Labor, Mat, Other, SABase, Diminishing);
        }
    }

    /// <summary>
    /// Returns one slot's tax on the given bases, with Rate as a percentage. Each base whose flag
    /// is set is multiplied by Rate, the piggyback amount is added whenever it is not zero
    /// regardless of the flags, and the sum is divided by 100 and rounded by FinRound to two
    /// places. Example: Rate 6 with only the labor flag, LabBase 50 and MatBase 20 gives 50 × 6 /
    /// 100 = 3.00, and material is ignored.
    /// </summary>
    private double CalculateTaxLow(double Rate, bool Labor, bool Mat, bool Other, bool SA, double LabBase,
                                   double MatBase, double OtherBase, double SABase, double PiggyTax)
    {
        double CalculateTaxLowRet = 0;
        // Rate is trimmed to five decimals, so 6.123456 becomes 6.12346.
        Rate = Math.Round(Rate, 5);
        CalculateTaxLowRet = 0;
        if (Labor)
        {
            CalculateTaxLowRet = CalculateTaxLowRet + (LabBase*Rate);
        }
        if (Mat)
        {
            CalculateTaxLowRet = CalculateTaxLowRet + (MatBase*Rate);
        }
        if (Other)
        {
            CalculateTaxLowRet = CalculateTaxLowRet + (OtherBase*Rate);
        }
        if (SA)
        {
            CalculateTaxLowRet = CalculateTaxLowRet + (SABase*Rate);
        }
        if (PiggyTax != 0)
        {
            CalculateTaxLowRet = CalculateTaxLowRet + (PiggyTax*Rate);
        }

        // Dividing by 100 turns the percentage product into money, and FinRound then brings it to
        // two places, so each slot tax comes back in cents.
        CalculateTaxLowRet = modMobileFinRound.FinRound((CalculateTaxLowRet/100.00), 2);
        return CalculateTaxLowRet;
    }
    }
