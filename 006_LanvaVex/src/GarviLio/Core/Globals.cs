/*
 * Static hub that lazily loads and caches the credentials, preferences, dispatch list and mobile
 * settings, and also offers string and XML helpers. InitAsync runs the four loaders in that order,
 * and any getter that finds its field null calls it, so one missing cache reloads all four. The
 * current customer, location, contact and invoicing base live on the cached MobileDispatches
 * object. Server queries replace the caches and then save them through DataStore; Logout wipes the
 * stored login and data and reinitialises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using PritaBex.Models;
using SolveTia;
using SolveTia.Models;
using NorlaVo.RestControllers;
using LanvaVex.ApplicationObjects;
using LanvaVex.Controllers;
using LanvaVex.ViewModels;
using MvvmCross.Plugins.Sqlite;
using SolteRex.Core;

namespace GarviLio.Core
{
    public static class Globals
    {
        private static PreferencesModel m_AppSettings;
        private static MobileDispatches m_MobileDispatches;
        private static MobileSettings m_MobileSettings;

        #region Credential Methods

        public static void InitCredentials()
        {
            var credentialsProvider = Mvx.Resolve<ISettingsProvider>();
            
            // Cleared first so that, if LoadCredentials throws, Credentials stays null and
            // HasCredentials reports false instead of keeping the old login.
            RestBaseController.Credentials = null;
            RestBaseController.Credentials = credentialsProvider.LoadCredentials();
        }
        
        public static void InitSettings()
        {
            m_AppSettings = Mvx.Resolve<ISettingsProvider>().LoadSettings();
        }

        public static void InitAsync()
        {
            try
            {
                InitCredentials();
                InitSettings();
                InitMobileDispatches();
                InitMobileSettings();
            }
            catch (Exception e)
            {
                // Logged and then rethrown, so a getter that triggered this call sees the
                // exception too, and the loaders after the failing one don't run.
                TraceEx.Error(e, "InitAsync");
                throw e;
            }
        }

        public static bool IsDemoCredentials()
        {
            // True only when all three credential fields are present and ServerID is exactly "6";
            // string.Equals here compares ordinally and is case-sensitive.
            return (HasCredentials() && (RestBaseController.Credentials.ServerID.Equals("6")));
        }

        public static bool HasCredentials()
        {
            if (RestBaseController.Credentials == null)
            {
                return false;
            }

            if (String.IsNullOrEmpty(RestBaseController.Credentials.ServerID) ||
                String.IsNullOrEmpty(RestBaseController.Credentials.UserName) ||
                String.IsNullOrEmpty(RestBaseController.Credentials.TechNo))
            {
                return false;
            }
            return true;
        }

        private static void CheckCredentials()
        {
            if (RestBaseController.Credentials == null)
            {
                InitAsync();
            }
        }
        
        #endregion
          
        public static string TechWarehouse
        {
            get
            {
                // With no preferences cached this runs InitAsync, which also reloads the
                // credentials, dispatches and mobile settings.
                CheckSettings();
                return m_AppSettings.Warehouse;
            }
        }

        private static void CheckSettings()
        {
            if (m_AppSettings == null)
            {
                InitAsync();
            }
        }


        /// <summary>
        /// Set true whenever the dispatch cache is loaded from storage, and set false after a
        /// successful server query.
        /// </summary>
        public static bool NeedsRefresh { get; set; }

        private static void InitMobileDispatches()
        {
            // A missing stored list is replaced by an empty MobileDispatches, so once this runs
            // the field is not null.
            var md = DataStore.LoadMobileDispatches();
            if (md == null)
            {
                md = new MobileDispatches();
            }
            m_MobileDispatches = md;
            NeedsRefresh = true;
        }

        public static MobileDispatches MobileDispatches
        {

            get
            {
                // A null field triggers a full InitAsync, which loads the credentials and settings
                // as well as the dispatches.
                if (m_MobileDispatches == null)
                {
                    InitAsync();
                }
                return m_MobileDispatches;
            }
        }

        public static List<HistoryEntry> GetCurrentCustomerHistory()
        {
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.CurrentCustomerHistoryRecord;
        }

        public static MobileInvoicingBase GetCurrentInvoicingBase()
        {
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.CurrentMobileInvoicingBaseObject;
        }

        public static void SetCurrentInvoicingBase(MobileInvoicingBase value)
        {
            if (MobileDispatches == null)
            {
                return;
            }
            MobileDispatches.CurrentMobileInvoicingBaseObject = value;
        }

        public static SolveTia.Models.CustomerLocationBundleModel GetCurrentCustomer()
        {
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.CurrentCustomer;
        }

        public static SolveTia.Models.CustomerLocationModel GetCurrentCustomerLocation()
        {
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.CurrentLocation;
        }

        public static void SetCurrentCustomerLocation(SolveTia.Models.CustomerLocationModel m)
        {
            // There is no null guard, but the property getter loads the cache first; the value
            // goes onto the shared object that GetCurrentCustomerLocation reads.
            MobileDispatches.CurrentLocation = m;
        }

        public static SolveTia.Models.CustomerLocationContactModel GetCurrentCustomerLocationContact()
        {
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.CurrentContact;
        }

        public static void SetCurrentCustomerLocationContact(SolveTia.Models.CustomerLocationContactModel m)
        {
            MobileDispatches.CurrentContact = m;
        }

        /// <summary>
        /// Picks its source by which IDs are given. Dispatch only returns that dispatch. Quote only
        /// returns the current invoicing base when its Invoice equals the quote ID, otherwise null.
        /// Both returns the dispatch's first quote whose Invoice matches. Neither returns null.
        /// Example: for (null, "Q7"), a current base with Invoice "Q7" is returned, while one with
        /// "Q8" gives null.
        /// </summary>
        public static MobileInvoicingBase GetMobileInvoicingBase(string _dispatchID, string _quoteID)
        {
            MobileInvoicingBase mib = null;

            if (!String.IsNullOrEmpty(_dispatchID) && String.IsNullOrEmpty(_quoteID))
            {
                mib = GetDispatch(_dispatchID);
            }
            else if (String.IsNullOrEmpty(_dispatchID) && !String.IsNullOrEmpty(_quoteID))
            {
                mib = GetCurrentInvoicingBase();
                if (mib == null || mib.Invoice != _quoteID)
                {
                    return null;
                }
            }
            else if (!String.IsNullOrEmpty(_dispatchID) && !String.IsNullOrEmpty(_quoteID))
            {
                mib = GetDispatch(_dispatchID)?.Quotes.Where(q => q.Invoice == _quoteID).FirstOrDefault();
                if (mib != null)
                {
                    mib.Sales = mib.Sales;
                }
            }

            return mib;
        }

        public static DispatchModel GetCurrentDispatchHistoryRecord()
        {
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.CurrentDispatchHistoryRecord;
        }

        public static MobileDispatch GetDispatch(string DispatchID)
        {
            if (String.IsNullOrEmpty(DispatchID))
            {
                return null;
            }
            if (MobileDispatches == null)
            {
                return null;
            }
            return MobileDispatches.FindDispatch(DispatchID);
        }

        public static async Task QueryMobileDispatchesAsync()
        {
            // Uses the cached TechNo, so credentials must already be loaded; if the request
            // throws, the cache, NeedsRefresh and storage are left as they were.
            var mdList = await DispatchController.List(RestBaseController.Credentials.TechNo);  
            MobileDispatches.UpdateDispatchList(mdList);
            // Cleared before the save, so a failing save still leaves NeedsRefresh false while the
            // updated list stays in memory.
            NeedsRefresh = false;
            await PersistMobileDispatches();
        }

        public static async Task PersistMobileDispatches()
        {
            // Reads the field directly, so unlike the getter it never triggers InitAsync and
            // passes whatever is cached, including null.
            await DataStore.SaveMobileDispatchesAsync(m_MobileDispatches);
        }

        private static void InitMobileSettings()
        {
            var ms = DataStore.LoadMobileSettings();
            if (ms == null)
            {
                ms = new MobileSettings();
            }
            m_MobileSettings = ms;
        }

        public static MobileSettings MobileSettings
        {
            get
            {
                if (m_MobileSettings == null)
                {
                    InitAsync();
                }
                return m_MobileSettings;
            }
        }

        public static async Task QueryMobileSettingsAsync(MobileSettingsCriteriaModel criteria)
        {
            // Replaces the cached settings with the server's copy; the version check below edits
            // that copy before it is saved.
            m_MobileSettings = await SettingsController.Load(criteria);
            string versionInUse = RestBaseController.ConnectionServerVersion;
            
            //show price is OBE, but server mobile settings still send this
            //show price is a version menus control now, so no need to check here
            if (!string.IsNullOrEmpty(versionInUse) && ((ESCVersionController.compareVersion(versionInUse, "14.0.5.0")) < 0
                || (ESCVersionController.compareVersion(versionInUse, "14.0.5.0")) == 0))
            {
                m_MobileSettings.ShowPrices = true;
            }
            
            await DataStore.SaveMobileSettingsAsync(m_MobileSettings);
        }
        
        #region Utils

        /// <summary>
        /// Splits on single spaces and rejoins with one space, giving each non-empty word an
        /// upper-case first letter and a lower-case rest. Consecutive spaces give empty pieces that
        /// keep their separators, so "hELLO  wORLD" becomes "Hello  World"; null or empty input
        /// returns "".
        /// </summary>
        public static string ProperCase(string szSource)
        {
            if (String.IsNullOrEmpty(szSource))
            {
                return "";
            }
            var words = szSource.Split(' ');
            string szReturn = "";
            foreach (var word in words)
            {
                string szWord = "";
                if (word.Length > 0)
                {
                    szWord = word.Substring(0, 1).ToUpper() + word.Substring(1, word.Length - 1).ToLower();
                }
                if (szReturn.Length > 0)
                {
                    szReturn += " ";
                }
                szReturn += szWord;
            }
            return szReturn;
        }

        public static string UpperFirstLetter(string szSource)
        {

            // The trimmed copy is returned only if the Substring call throws, which for non-null
            // input happens only when the source is empty; a null source throws right here, before
            // the try. Example: "abc" gives "Abc".
            string szReturn = szSource.Trim();

            try
            {
                szReturn = szSource.Substring(0, 1).ToUpper() + szSource.Substring(1, szSource.Length - 1);
            }
            catch
            {
            }

            return szReturn;
        }

        #region XML Utils

        public static XmlSerializerNamespaces GetXmlSerializerNamespaces()
        {
            //List of namespaces to ignore and not serialize
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding its
            // default xsi and xsd declarations to the root element.
            ns.Add("", "");

            return ns;
        }

        public static XmlWriterSettings GetXmlWriterSettings()
        {
            // No XML declaration; Auto conformance allows fragments; no indentation; newlines are
            // written as character entities; characters invalid in XML are not checked.
            return new XmlWriterSettings()
                {
                    OmitXmlDeclaration = true,
                    ConformanceLevel = System.Xml.ConformanceLevel.Auto,
                    Indent = false,
                    NewLineHandling = NewLineHandling.Entitize,
                    CheckCharacters = false
                };
        }

        #endregion

        public static async Task Logout()
        {
            // Overwrites the stored credentials with an empty CredentialsModel before the local
            // data is purged.
            await Mvx.Resolve<ISettingsProvider>().SaveCredentailsAsync(new CredentialsModel());
        
            await DataStore.PurgeAsync();
            try
            {
                if (RenbedorViewModel.ApplicationType == RenbedorViewModel.AppType.Mobile)
                {
                    // Done only for the Mobile application type; dropping and recreating the table
                    // empties it and keeps its schema for later inserts.
                    using (var conn = Mvx.Resolve<IMvxSqliteConnectionFactory>().GetConnection("MobileDB"))
                    {
                        conn.DropTable<RecentDispatchModel>();
                        conn.CreateTable<RecentDispatchModel>();
                    }
                }
                    
            }
            catch (Exception e)
            {
                // Logged and not rethrown, so a failure here still lets Logout reinitialise the
                // caches.
                TraceEx.Error(e, "Purging recent dispatches");
            }

            // Replaces every cached field with freshly loaded values, so no object from the
            // previous session is still held here.
            InitAsync();
        }
        #endregion
    }
}
