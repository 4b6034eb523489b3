/*
 * Shows a modal alert built from a DialogMessage, with either one Ok button or Yes and No buttons,
 * each running the message's matching callback when one is set. When Android recreates the
 * fragment through the parameterless constructor, the message comes back through static state. On
 * save, a new integer key is written to the bundle and to SavedMessages, and OnCreateDialog takes
 * the entry back out. If no key matches, it falls back to LastDialogMessage.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;
using System.Collections.Generic;
using PritaBex.Models;

namespace SolteRex.Android.Views.Fragments
{
    public class AlertDialogFragment : DialogFragment
	{
        static DialogMessage LastDialogMessage;

        const string MessageKeyName = "AlertDialogFragment.MessageKey";
        /// <summary>
        /// Static so entries outlive the destroyed fragment instance. Keys come from
        /// s_nextMessageKey and start at 1, which leaves 0 to mean no key.
        /// </summary>
        static readonly Dictionary<int, DialogMessage> SavedMessages = new Dictionary<int, DialogMessage>();
        static int s_nextMessageKey;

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
            // The message-taking constructor sets m_message directly, so it is null here only
            // after recreation by the system.
            if (m_message == null)
            {
                DialogMessage saved;
                int key = savedInstanceState != null ? savedInstanceState.GetInt(MessageKeyName) : 0;
                if (key != 0 && SavedMessages.TryGetValue(key, out saved))
                {
                    m_message = saved;
                    // Removing the entry means each saved key is read back at most once.
                    SavedMessages.Remove(key);
                }
                else
                {
                    m_message = LastDialogMessage;
                }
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
                // Any Buttons value other than Ok and YesNo has no button layout here.
                throw new NotSupportedException();
            }

            return builder.Create();
		}


        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Pre-increment makes the first key 1, not the 0 that GetInt returns for a missing
            // entry.
            int key = ++s_nextMessageKey;
            SavedMessages[key] = m_message;
            outState.PutInt(MessageKeyName, key);
            LastDialogMessage = m_message;
        }
    }
}
