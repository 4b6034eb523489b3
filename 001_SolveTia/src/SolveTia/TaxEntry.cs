/*
 * Holds a tax rate and four independent flags for labor, material, other and agreement. Rate is a
 * double stored exactly as given, with no range check, and every flag starts false until set.
 */
using System.ComponentModel;

namespace SolveTia
{
	public class TaxEntry
	{
		protected double m_dblRate;
		[DefaultValue(0.0)]
		public double Rate
		{
			get { return m_dblRate; }
			set { m_dblRate = value; }
		}

		protected bool m_bLabor;
		[DefaultValue(false)]
		public bool Labor
		{
			get { return m_bLabor; }
			set { m_bLabor = value; }
		}

		protected bool m_bMaterial;
		[DefaultValue(false)]
		public bool Material
		{
			get { return m_bMaterial; }
			set { m_bMaterial = value; }
		}

		protected bool m_bOther;
		[DefaultValue(false)]
		public bool Other
		{
			get { return m_bOther; }
			set { m_bOther = value; }
		}

		protected bool m_bAgreement;
		[DefaultValue(false)]
		public bool Agreement
		{
			get { return m_bAgreement; }
			set { m_bAgreement = value; }
		}
	}
}
