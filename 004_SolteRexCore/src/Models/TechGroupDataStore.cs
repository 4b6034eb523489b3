/*
 * Keeps tech groups in an observable collection persisted as XML in a per-user file named from the
 * REST credentials' user name plus ".xml". Initialize must run first, because it sets
 * StoreFileName and fills TechGroups. A new file is seeded with a non-editable, selected "All
 * Techs" group of every technician from the mobile settings, while an existing file is loaded and
 * that group rebuilt. Mutating methods change the collection in place, then Save rewrites the
 * whole file. Lookups by name use First and throw when no group matches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using NorlaVo.RestControllers;
using GarviLio.Core;
using LanvaVex;
using SolveTia;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;

namespace SolteRex.Core.Models
{
    public class TechGroupDataStore : ITechGroupDataStore
    {
        /// <summary>
        /// Reads the per-user file first. A bundled resource of the same name is parsed only when
        /// that read fails and the resource exists. A failed load leaves TechGroups unchanged.
        /// </summary>
        private void Load()
        {
            var fileStore = Mvx.Resolve<IMvxFileStore>();
            var resourceLoader = Mvx.Resolve<MvvmCross.Platform.Platform.IMvxResourceLoader>();
            if (!fileStore.TryReadBinaryFile(StoreFileName, LoadFrom) && resourceLoader.ResourceExists(StoreFileName))
            {
                resourceLoader.GetResourceStream(StoreFileName, delegate(Stream inputStream) { LoadFrom(inputStream); });
            }
        }

        /// <summary>
        /// Replaces TechGroups with the root deserialized as a List&lt;TechList&gt;. Returning
        /// false on a missing root or any exception reports the failure to TryReadBinaryFile.
        /// </summary>
        private bool LoadFrom(Stream inputStream)
        {
            try
            {
                var document = XDocument.Load(inputStream);
                if (document.Root == null) return false;

                using (var reader = document.Root.CreateReader())
                {
                    var groups = (List<TechList>)new XmlSerializer(typeof(List<TechList>)).Deserialize(reader);
                    TechGroups = new ObservableCollection<TechList>(groups);
                }
                return true;
            }
            catch (Exception ex)
            {
                TraceEx.Info("Problem loading Group list {0}", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes a snapshot list of all groups to the store file, so TechGroups and StoreFileName
        /// must already be set by Initialize.
        /// </summary>
        public void Save()
        {
            Mvx.Resolve<IMvxFileStore>()
                .WriteFile(StoreFileName,
                           delegate(Stream stream)
                           {
                               new XmlSerializer(typeof(List<TechList>)).Serialize(stream, TechGroups.ToList());
                           });
        }

        private ObservableCollection<TechList> _techGroups;

        public TechGroupDataStore()
        {
        }

        /// <summary>
        /// Renames and refills the existing object, so it keeps its selection flag; CloneFrom makes
        /// it share techGroup's tech list rather than copying it.
        /// </summary>
        public void UpdateTechGroup(TechList techGroup, string originalGroupName)
        {
            TechGroups.First(x => x.Name == originalGroupName).CloneFrom(techGroup);
            Save();
        }

        public void DeleteTechGroup(string techGroupName)
        {
            TechGroups.Remove(TechGroups.First(x => x.Name == techGroupName));
            Save();
        }

        public void CreateTechGroup(TechList techGroup)
        {
            TechGroups.Add(techGroup);
            Save();
        }

        /// <summary>
        /// A selected group with at least one ticked tech wins over the requested name. For
        /// example, if "All Techs" is selected with 3 ticked techs, asking for "Crew A" still
        /// returns "All Techs". The name is used only when nothing is selected or TechCount is 0.
        /// </summary>
        public TechList GetTechGroup(string techGroupName)
        {
            TechList selected = TechGroups.FirstOrDefault(x => x.IsSelected);

            if (selected != null && selected.TechCount > 0) return selected;

            return TechGroups.First(x => x.Name == techGroupName);
        }

        /// <summary>
        /// Unlike GetTechGroup, ignores the selection and returns the named group.
        /// </summary>
        public TechList GetTechGroupToEdit(string techGroupName)
        {
            return TechGroups.First(x => x.Name == techGroupName);
        }

        /// <summary>
        /// Clearing every flag first leaves exactly one group selected. An unknown name throws
        /// after the flags are cleared and before Save.
        /// </summary>
        public void SelectGroup(string techGroupName)
        {
            foreach (var group in TechGroups)
            {
                group.IsSelected = false;
            }

            var selected = TechGroups.First(x => x.Name == techGroupName);
            var index = TechGroups.IndexOf(selected);
            TechGroups[index].IsSelected = true;
            Save();
        }

        private string _storeFileName;

        public string StoreFileName
        {
            get
            {
                return _storeFileName;
            }
            set
            {
                _storeFileName = value;
            }
        }

        public ObservableCollection<TechList> TechGroups
        {
            get
            {
                return _techGroups;
            }
            set
            {
                _techGroups = value;
            }
        }

        /// <summary>
        /// Recomputes the file name from the current credentials before deleting, and leaves the
        /// in-memory TechGroups untouched.
        /// </summary>
        public void DumpData()
        {
            StoreFileName = RestBaseController.Credentials.UserName + ".xml";

            var fileStore = Mvx.Resolve<IMvxFileStore>();

            if (fileStore.Exists(StoreFileName))
            {
                fileStore.DeleteFile(StoreFileName);
            }
        }

        public void Initialize()
        {
            StoreFileName = RestBaseController.Credentials.UserName + ".xml";
            var mobileSettings = Globals.MobileSettings;
            var fileStore = Mvx.Resolve<IMvxFileStore>();
            if (!fileStore.Exists(StoreFileName))
            {
                // The empty file is overwritten by the Save at the end of this branch.
                fileStore.WriteFile(StoreFileName, "");
                TechGroups = new ObservableCollection<TechList>();
                List<SolveTia.Tech> technicians = mobileSettings.Technicians;
                var group = new TechList {Name = "All Techs", IsEditable = false, IsSelected = true};
                foreach (SolveTia.Tech espTech in technicians)
                {
                    group.DisplayedTechs.Add(new Tech {Name = espTech.Name, ID = espTech.Number, IsSelected = true});
                }

                TechGroups.Add(group);
                Save();
            }
            else
            {
                Load();
                // If loading set nothing, an empty collection is used and only "All Techs" is
                // rebuilt into it.
                if (TechGroups == null) TechGroups = new ObservableCollection<TechList>();

                var mobileSettingsTechs = mobileSettings.Technicians;
                {
                    var group = new TechList { Name = "All Techs", IsEditable = false, IsSelected = true };
                    foreach (SolveTia.Tech espTech in mobileSettingsTechs)
                    {
                        group.DisplayedTechs.Add(new Tech { Name = espTech.Name, ID = espTech.Number, IsSelected = true });
                    }

                    // Rebuilds "All Techs" from the current technicians with every tech ticked. An
                    // existing group keeps its object and selection, while a missing one is
                    // appended as selected.
                    if (TechGroups.Any(x => x.Name == group.Name)) UpdateTechGroup(group,group.Name);
                    else CreateTechGroup(group);
                }
            }
        }
    }
}
