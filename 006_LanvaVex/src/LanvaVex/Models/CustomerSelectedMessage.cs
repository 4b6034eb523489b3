/*
 * A messenger message that reports whether a customer was selected, along with its location and
 * customer numbers.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace LanvaVex.Models
{
	public class CustomerSelectedMessage : MvxMessage
	{
		/// <summary>
		/// All three values are stored exactly as passed, null included, and cannot change
		/// afterwards.
		/// </summary>
		public CustomerSelectedMessage(object sender, bool isCustomerSelected, String locNo, String custNo) : base(sender)
		{
			IsCustomerSelected = isCustomerSelected;
			LocationNo = locNo;
			CustomerNo = custNo;
		}

		public bool IsCustomerSelected
		{
			get;
			private set;
		}

		public string LocationNo
		{
			get;
			private set;
		}

		public string CustomerNo
		{
			get;
			private set;
		}
	}
}
