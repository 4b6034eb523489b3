using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;
using PritaBex.Models;

namespace SolteRex.Android.Views.Fragments
{
    public class AlertDialogFragment : DialogFragment
	{
        static DialogMessage LastDialogMessage;

        DialogMessage m_message;

		public AlertDialogFragment()
        {
        }
        public AlertDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		public AlertDialogFragment(DialogMessage message)
		{
			m_message = message;
		}


		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
            if (m_message == null)
            {
                m_message = LastDialogMessage;
                LastDialogMessage = null;
            }


            AlertDialog.Builder builder = new AlertDialog.Builder(Activity)
                 .SetTitle(m_message.Title)
                 .SetMessage(m_message.Message);

            if (m_message.Buttons == DialogMessage.Style.Ok)
            {
                builder.SetPositiveButton("Ok", (sender, args) =>
                {
                    if (m_message.OkAction != null)
                    { m_message.OkAction(); }
                });

            }
            else if (m_message.Buttons == DialogMessage.Style.YesNo)
            {
                builder.SetPositiveButton("Yes", (sender, args) =>
                {
                    if (m_message.YesAction != null)
                    { m_message.YesAction(); }
                });

                builder.SetNegativeButton("No", (sender, args) =>
                {
                    if (m_message.NoAction != null)
                    { m_message.NoAction(); }
                });
            }
            else
            {
                throw new NotSupportedException();
            }

            return builder.Create();
		}


        public override void OnSaveInstanceState(Bundle outState)
        {
            LastDialogMessage = m_message;
        }
    }
}
