/*
 * Holds the name, address, phone and email fields for a new customer. The auto-properties raise no
 * change notifications, so bound views don't see changes made in code.
 */
using System.Xml.Serialization;
using MvvmCross.Core.ViewModels;


namespace PritaBex.Models
{
	public class AddCustomerModel : MvxNotifyPropertyChanged
	{
		public string LastName {get;set;}
	    public string FirstName { get; set; }
	    public string Address1 { get; set; }
	    public string Address2 { get; set; }
	    public string City { get; set; }
	    public string State { get; set; }
	    public string Zip { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
   
		public AddCustomerModel ()
		{
		}
	}
}
