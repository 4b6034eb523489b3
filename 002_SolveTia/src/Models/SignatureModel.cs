/*
 * Serializable holder of an identifier, signature data, and a contract's title and text.
 */
using System;

namespace SolveTia.Models 
{
	[Serializable()]
	public class SignatureModel 
	{
		public string ID { get; set; }
		public string SignatureData { get; set; }
		public string ContractTitle { get; set; }
		public string Contract { get; set; }
	}
}
