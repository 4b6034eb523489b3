/*
 * Contract for a store of named tech groups held in an observable collection. Groups are looked up
 * by name, one group can be marked selected, and DumpData discards the persisted copy.
 */
using System.Collections.ObjectModel;
using SolteRex.Core.Models;

namespace SolteRex.Core.Models
{
    public interface ITechGroupDataStore
    {
        void Initialize();
        void UpdateTechGroup(TechList techGroup, string originalGroupName);
        void DeleteTechGroup(string techGroupName);
        void CreateTechGroup(TechList techGroup);
        TechList GetTechGroup(string techGroupName);
        TechList GetTechGroupToEdit(string techGroupName);
        ObservableCollection<TechList> TechGroups { get; set; }
        void SelectGroup(string techGroupName);
        void DumpData();
    }
}
