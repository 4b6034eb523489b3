/*
 * Bindable tech with a name, ID and selection flag. Each setter always notifies, using string
 * names that must match the property names exactly.
 */
using MvvmCross.Core.ViewModels;

namespace SolteRex.Core.Models
{
	public class Tech : MvxNotifyPropertyChanged
	{
		private string _name;
		private string _id;
		private bool _isSelected;

		public string Name
		{
			get { return _name; }
			set { _name = value; RaisePropertyChanged("Name"); }
		}

		public string ID
		{
			get { return _id; }
			set { _id = value; RaisePropertyChanged("ID"); }
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set { _isSelected = value; RaisePropertyChanged("IsSelected"); }
		}
	}
}
