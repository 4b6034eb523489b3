/*
 * Plain feedback record holding an integer type code, a sender email and the feedback text.
 */
using System;
using System.Xml.Serialization;
using MvvmCross.Core.ViewModels;


namespace PritaBex.Models
{
	public class FeedbackModel : MvxNotifyPropertyChanged
	{

		public int Type {get;set;}
		public string Email {get;set;}
		public string Feedback {get;set;}
   
		public FeedbackModel ()
		{
		}
	}
}
