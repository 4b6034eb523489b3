/*
 * Pairs an entry ID with an item ID as plain strings, unchecked.
 */
namespace SolteRex.Core.Models
{
	public class DispatchIdentifier
	{

        public string EntryID { get; set; }     
        public string ItemID { get; set; }
		
    }
}
