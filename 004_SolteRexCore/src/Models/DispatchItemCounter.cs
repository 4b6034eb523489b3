/*
 * Carries two integer counts with no logic; both start at zero.
 */
namespace SolteRex.Core.Models
{
	public class DispatchItemCounter
	{
        public int DateTimeItemsCount { get; set; }
		public int DispatchItemsCount { get; set; }
                
	}
    
}
