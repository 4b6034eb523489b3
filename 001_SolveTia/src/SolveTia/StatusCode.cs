/*
 * Describes one named status with active, complete and billable flags; ToString returns Name,
 * which is null until set.
 */
using System.ComponentModel;

namespace SolveTia
{
	public class StatusCode
	{
		[DefaultValue("")]
		public string Name { get; set; }

		[DefaultValue(false)]
		public bool Active { get; set; }

		[DefaultValue(false)]
		public bool Complete { get; set; }

		[DefaultValue(false)]
		public bool Billable { get; set; }

		[DefaultValue("")]
		public string Transfer { get; set; }

		public override string ToString()
		{
			return this.Name;
		}
	}
}
