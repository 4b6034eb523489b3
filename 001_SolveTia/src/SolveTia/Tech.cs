/*
 * Pairs a technician number with a name, both strings that start null.
 */
using System.ComponentModel;

namespace SolveTia
{
	public class Tech
	{
		[DefaultValue("")]
		public string Number { get; set; }

		[DefaultValue("")]
		public string Name { get; set; }
	}
}
