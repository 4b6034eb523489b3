/*
 * Holds login values as four strings plus a Guid, and raises a change notification named after
 * each string property whenever that property is set.
 */
using System;
using SolveTia.Controllers;

namespace SolveTia.Models
{
    public class CredentialsModel : BaseModel
    {
        public const string DEMO_SERVERID = "6";
        
        public CredentialsModel()
		{
            
		}
   
        public string ServerID { get { return m_ServerID; } set { m_ServerID = value; NotifyPropertyChanged("ServerID"); } }
        public string UserName { get { return m_UserName; } set { m_UserName = value; NotifyPropertyChanged("UserName"); } }
        public string Password { get { return m_Password; } set { m_Password = value; NotifyPropertyChanged("Password"); } }
        public string TechNo { get { return m_TechNo; } set { m_TechNo = value; NotifyPropertyChanged("TechNo"); } }
        /// <summary>
        /// ClientID is the one property whose setter raises no notification, and
        /// RaiseAllPropertiesChanged skips it too, so listeners are never told when it changes.
        /// </summary>
        public Guid ClientID { get { return m_ClientID; } set { m_ClientID = value; } }

        /// <summary>
        /// Raises notifications for the four string properties without changing any value, so
        /// listeners can re-read all of them at once.
        /// </summary>
        public void RaiseAllPropertiesChanged()
        {
            NotifyPropertyChanged("ServerID");
            NotifyPropertyChanged("UserName");
            NotifyPropertyChanged("Password");
            NotifyPropertyChanged("TechNo");
        }

        private string m_ServerID = "";
		private string m_UserName = "";
		private string m_Password = "";
		private string m_TechNo = "";
        private Guid m_ClientID = Guid.Empty;
    }
}
