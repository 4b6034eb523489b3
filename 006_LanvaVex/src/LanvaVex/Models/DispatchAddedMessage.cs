/*
 * A messenger message that carries whether a dispatch was added; the flag is fixed at construction
 * and read-only afterwards.
 */
using MvvmCross.Plugins.Messenger;

namespace LanvaVex.Models
{
	public class DispatchAddedMessage : MvxMessage
	{
		public DispatchAddedMessage(object sender, bool isDispatchAdded) : base(sender)
		{
			IsDispatchAdded = isDispatchAdded;
		}

		public bool IsDispatchAdded
		{
			get; 
			private set;
		}
	}
}
