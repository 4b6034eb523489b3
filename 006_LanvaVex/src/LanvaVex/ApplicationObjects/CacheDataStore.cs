/*
 * Saves one dispatch model to a fixed XML file and reads it back, running the DataStore
 * serialization inside a task from StartNew so callers can await it. Put and get use the same file
 * name.
 */
using System;
using System.Threading.Tasks;
using SolveTia.Models;
using LanvaVex.Controllers;

namespace LanvaVex.ApplicationObjects
{
    public class CacheDataStore : ICacheDataStore
    {

        const string FILENAME_HISTORYDISPATCH = "CurrentHistoryDispatch.xml";
        const string FILENAME_TUMBSTONE = "Tumbstone.xml";
        /// <summary>
        /// These methods are implemented explicitly, so they can be reached only through an
        /// ICacheDataStore reference.
        /// </summary>
        async Task ICacheDataStore.PutHistoryDispatch(DispatchModel Model)
        {
            await new TaskFactory().StartNew(() =>
            {
                DataStore.SerializeAndSave<DispatchModel>(FILENAME_HISTORYDISPATCH, Model);
            });
        }

        async Task<DispatchModel> ICacheDataStore.GetHistoryDispatch()
        {
            return await new TaskFactory().StartNew<DispatchModel>(() =>
            {
                return DataStore.LoadAndDeserialize<DispatchModel>(FILENAME_HISTORYDISPATCH);
            });
        }
    }
}
