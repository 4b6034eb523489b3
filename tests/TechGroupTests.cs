/*
 * Drives the tech-group list and details view models on a CoreHost, with credentials and two
 * technicians saved before the group store is initialised. Each test starts from OpenGroups, which
 * returns the host and the list view model it showed. The host's Top and Screens show which view
 * model navigation has left in front. The tests cover adding, renaming, selecting and deleting a
 * group, the refusals for the built-in All Techs group, and reading saved groups back through a
 * second store instance.
 */
using System.Linq;
using LanvaVex.Controllers;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using SolteRex.Core.Models;
using SolteRex.Core.ViewModels;
using SolveTia;
using Xunit;

namespace Tests
{
	public class TechGroupTests
	{
		/// <summary>
		/// The settings are saved ahead of the store's Initialize and the Show; the details screen
		/// in the first test expects exactly these two technicians, Anna then Ben.
		/// </summary>
		private static (CoreHost host, TechGroupListViewModel list) OpenGroups()
		{
			var host = CoreHost.Start();
			host.Settings.Credentials = new SolveTia.Models.CredentialsModel { ServerID = "100", UserName = "anna", Password = "pw", TechNo = "T1" };
			var settings = new MobileSettings();
			settings.Technicians.Add(new SolveTia.Tech { Number = "T1", Name = "Anna" });
			settings.Technicians.Add(new SolveTia.Tech { Number = "T2", Name = "Ben" });
			DataStore.SaveMobileSettingsAsync(settings).Wait();
			GarviLio.Core.Globals.InitAsync();
			// The board does this once the settings are in (MainViewModelBase).
			Mvx.Resolve<ITechGroupDataStore>().Initialize();
			return (host, host.Show<TechGroupListViewModel>());
		}

		[Fact]
		public void AddEditSelectAndDeleteAGroup()
		{
			var (host, list) = OpenGroups();
			// The store starts with the built-in All Techs group, and that group starts out
			// selected.
			Assert.Equal("All Techs", list.SelectedGroupName);

			list.AddGroupCommand.Execute();
			var details = Assert.IsType<TechGroupDetailsViewModel>(host.Top);
			Assert.Equal(new[] { "Anna", "Ben" }, details.TechGroup.DisplayedTechs.Select(t => t.Name));
			details.TechGroup.Name = "North";
			details.SaveGroupCommand.Execute();
			Assert.Same(list, host.Top);

			// In edit mode, selecting a group opens its details instead of choosing it; saving
			// returns to the list and turns edit mode off.
			list.ToggleEditModeCommand.Execute();
			list.SelectGroupCommand.Execute(list.TechGroups.Single(g => g.Name == "North"));
			details = Assert.IsType<TechGroupDetailsViewModel>(host.Top);
			Assert.Equal("North", details.TechGroup.Name);
			details.TechGroup.Name = "South";
			details.SaveGroupCommand.Execute();
			Assert.Same(list, host.Top);
			Assert.False(list.EditMode);

			// Outside edit mode, selecting publishes TechGroupSelectedMessage with the group's
			// name, closes the list and marks the group as selected in the store.
			string selected = null;
			var token = Mvx.Resolve<IMvxMessenger>().Subscribe<TechGroupSelectedMessage>(m => selected = m.TechGroupName);
			list.SelectGroupCommand.Execute(list.TechGroups.Single(g => g.Name == "South"));
			Assert.Equal("South", selected);
			Assert.DoesNotContain(list, host.Screens);
			Assert.True(Mvx.Resolve<ITechGroupDataStore>().GetTechGroupToEdit("South").IsSelected);

			// A freshly shown list reads the selection back from the store; deleting the selected
			// group leaves only All Techs.
			list = host.Show<TechGroupListViewModel>();
			Assert.Equal("South", list.SelectedGroupName);
			list.DeleteGroupCommand.Execute(list.TechGroups.Single(g => g.Name == "South"));
			Assert.Equal(new[] { "All Techs" }, Mvx.Resolve<ITechGroupDataStore>().TechGroups.Select(g => g.Name));
		}

		[Fact]
		public void AllTechsCanBeNeitherDeletedNorEdited()
		{
			var (host, list) = OpenGroups();
			// Single also proves that All Techs is the only group at the start.
			var all = list.TechGroups.Single();
			// Both refusals come back as StatusText rather than as exceptions, and the list stays
			// on top.
			list.DeleteGroupCommand.Execute(all);
			Assert.Equal("This Tech Group is not removable", list.StatusText);
			list.ToggleEditModeCommand.Execute();
			list.SelectGroupCommand.Execute(all);
			Assert.Same(list, host.Top);
			Assert.Equal("This Tech Group is not editable", list.StatusText);
			Assert.Single(Mvx.Resolve<ITechGroupDataStore>().TechGroups);
		}

		[Fact]
		public void GroupsSurviveARestart()
		{
			var (host, list) = OpenGroups();
			list.AddGroupCommand.Execute();
			var details = (TechGroupDetailsViewModel)host.Top;
			details.TechGroup.Name = "Night";
			details.SaveGroupCommand.Execute();
			// A second store instance sees the saved group, so saving persisted it and did not
			// only change the registered store in memory; All Techs stays first.
			var store = new TechGroupDataStore();
			store.Initialize();
			Assert.Equal(new[] { "All Techs", "Night" }, store.TechGroups.Select(g => g.Name));
		}
	}
}
