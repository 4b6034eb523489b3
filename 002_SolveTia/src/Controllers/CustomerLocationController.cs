using System.Text;
using SolveTia.Models;

namespace SolveTia.Controllers
{
    public class CustomerLocationController
    {
        /// <summary>
        /// Returns a semicolon-separated list of email addresses from the supplied CustomerLocationModel object.
        /// </summary>
        /// <param name="includeTaskFlags">Enum values defining which Contact email addresses should be included or if all should be included.</param>
        /// <param name="defaultToPrimary">Value indicating if the list should default to the first email address found if no contacts are flagged to receive emails.</param>
        public static string EmailAddressList(CustomerLocationModel location, int includeTaskFlags, bool defaultToPrimary)
        {
            StringBuilder _sb = new StringBuilder();

            // iterate each contact
            foreach (CustomerLocationContactModel contact in location.Contacts)
            {
                // verify email is flagged and is not empty
                if (((int)contact.EmailTasks & includeTaskFlags) != 0 && !string.IsNullOrEmpty(contact.Email))
                {
                    // add separator if needed
                    if (_sb.Length > 0)
                    {
                        _sb.Append(";");
                    }

                    // add it to the list
                    _sb.Append(contact.Email);
                }
            }

            // if the stringBuilder is empty and we are defaulting to primary and there is at least one contact
            if (_sb.Length == 0 & defaultToPrimary && location.Contacts.Count > 0)
            {
                // assume the first contact in the list is the primary
                CustomerLocationContactModel contact = location.Contacts[0];
                if (!string.IsNullOrEmpty(contact.Email))
                {
                    _sb.Append(contact.Email);
                }

                // if stringbuilder is still empty, look for the first contact with an email
                if (_sb.Length == 0)
                {
                    foreach (CustomerLocationContactModel altcontact in location.Contacts)
                    {
                        if (!string.IsNullOrEmpty(altcontact.Email))
                        {
                            _sb.Append(altcontact.Email);
                            break;
                        }
                    }
                }
            }

            return _sb.ToString();
        }
    }
}
