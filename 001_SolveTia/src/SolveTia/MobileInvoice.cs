/*
 * Adds one string property, SigCap, to MobileInvoicingBase, backed by a protected field that
 * subclasses can also set directly.
 */
using System.ComponentModel;

namespace SolveTia
{
    /// <summary>
    /// Summary description for MobileInvoice
    /// </summary>
    public class MobileInvoice : MobileInvoicingBase
    {
        /// <summary>
        /// Matches the field's empty initializer, so designers and serializers treat an empty
        /// SigCap as unchanged.
        /// </summary>
        [DefaultValue("")]
        public string SigCap
        {
            get { return m_szSigCap; }
            set { m_szSigCap = value; }
        }
        protected string m_szSigCap = "";

        public MobileInvoice()
            : base()
        {
        }
    }
}
