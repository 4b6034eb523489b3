using System;
using Android.Runtime;

namespace MilaRex.MSR.UniMag
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='MilaRex.MSR.uniMag']/interface[@name='uniMagReaderToolProxy']"
	[Register ("MilaRex/MSR/uniMag/uniMagReaderToolProxy", "", "MilaRex.MSR.UniMag.IUniMagReaderToolProxyInvoker")]
	public interface IUniMagReaderToolProxy : IJavaObject, IDisposable {
	}
}
