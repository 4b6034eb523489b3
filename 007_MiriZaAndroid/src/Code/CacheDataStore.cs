/*
 * Caches one dispatch model under a fixed file name through DataStore, and loads it back from that
 * same name. Each call runs on a thread-pool task, so callers can await it off the calling thread.
 */
using System;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace MiriZa.Android.Code
{
    public class CacheDataStore : LanvaVex.ApplicationObjects.ICacheDataStore
    {
        private const string FILENAME_HISTORYDISPATCH = "CurrentHistoryDispatch.xml";
        private const string FILENAME_TUMBSTONE = "Tumbstone.xml";

        #region Implementation of ICacheDataStore
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// ICacheDataStore reference and not on CacheDataStore itself.
        /// </summary>
        async Task LanvaVex.ApplicationObjects.ICacheDataStore.PutHistoryDispatch(SolveTia.Models.DispatchModel Model)
        {
            await Task.Run(() => LanvaVex.Controllers.DataStore.SerializeAndSave(FILENAME_HISTORYDISPATCH, Model));
        }

        async Task<SolveTia.Models.DispatchModel> LanvaVex.ApplicationObjects.ICacheDataStore.GetHistoryDispatch()
        {
            return await Task.Run(() => LanvaVex.Controllers.DataStore.LoadAndDeserialize<SolveTia.Models.DispatchModel>(FILENAME_HISTORYDISPATCH));
        }
        #endregion
    }
}
