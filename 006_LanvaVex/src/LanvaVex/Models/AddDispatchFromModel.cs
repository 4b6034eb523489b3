/*
 * Holds a technician name and a schedule date and time, all kept as unvalidated strings, in a
 * bindable model.
 */
using MvvmCross.Core.ViewModels;

namespace LanvaVex.Models
{
	public class AddDispatchFromModel : MvxNotifyPropertyChanged
	{
		public AddDispatchFromModel ()
		{
		}

		public string TechName { get; set; }

		public string ScheduleDate { get; set; }

		public string ScheduleTime { get; set; }
	}
}
