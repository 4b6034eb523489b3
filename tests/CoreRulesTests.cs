/*
 * Checks rules that need no screens: version comparison, object cloning, the DataStore and several
 * value converters. The DataStore and emptiness tests call CoreHost.Start first, which gives them
 * a fresh IoC container and data folder; the version, clone and money tests run without it.
 */
using System.Globalization;
using LanvaVex.Controllers;
using LanvaVex.Core.Utilities;
using MvvmCross.Platform.UI;
using SolteRex.Core.Converters;
using SolveTia;
using SolveTia.Models;
using Xunit;

namespace Tests
{
	public class CoreRulesTests
	{
		/// <summary>
		/// Parts compare as numbers, so 62 beats 61 and 9 is less than 62; a trailing 0 part equals
		/// a missing one, and a leading v is ignored.
		/// </summary>
		[Theory]
		[InlineData("13.0.62", "13.0.61", 1)]
		[InlineData("13.0.9", "13.0.62", -1)]
		[InlineData("14.0.5.0", "14.0.5", 0)]
		[InlineData("v13.1", "13.1", 0)]
		public void VersionsCompareByNumberPerPart(string a, string b, int expected)
		{
			Assert.Equal(expected, ESCVersionController.compareVersion(a, b));
		}

		[Fact]
		public void CloneMakesASeparateCopy()
		{
			var contact = new CustomerLocationContactModel { Name = "Ada", Email = "ada@example.com" };
			// The clone is a separate object with the same values, so renaming it leaves the
			// original's Name alone; cloning null gives null.
			var copy = CloneObject.Clone(contact);
			Assert.NotSame(contact, copy);
			Assert.Equal("ada@example.com", copy.Email);
			copy.Name = "Eve";
			Assert.Equal("Ada", contact.Name);
			Assert.Null(CloneObject.Clone<CustomerLocationContactModel>(null));
		}

		[Fact]
		public void TheDataStoreKeepsModelsAndPurgesAllButPreferences()
		{
			CoreHost.Start();
			// A fresh data folder from Start means nothing is stored yet.
			Assert.Null(DataStore.LoadMobileSettings());
			var settings = new MobileSettings();
			settings.Technicians.Add(new Tech { Number = "T9", Name = "Nine" });
			DataStore.SaveMobileSettingsAsync(settings).Wait();
			Assert.Equal("Nine", DataStore.LoadMobileSettings().Technicians[0].Name);
			DataStore.SaveTechPreferencesAsync(new PritaBex.Models.TechPreferencesModel()).Wait();
			// Purge removes the stored mobile settings but keeps the tech preferences saved just
			// before it.
			DataStore.PurgeAsync().Wait();
			Assert.Null(DataStore.LoadMobileSettings());
			Assert.NotNull(DataStore.LoadTechPreferences());
		}

		[Fact]
		public void EmptinessConvertersTreatBlankAndEmptyAsEmpty()
		{
			CoreHost.Start();
			var notEmpty = new NotEmptinessToBooleanValueConverter();
			// A string of only spaces and an empty array both count as empty.
			Assert.Equal(false, notEmpty.Convert(" ", typeof(bool), null, CultureInfo.InvariantCulture));
			Assert.Equal(false, notEmpty.Convert(new int[0], typeof(bool), null, CultureInfo.InvariantCulture));
			Assert.Equal(true, notEmpty.Convert(new[] { 1 }, typeof(bool), null, CultureInfo.InvariantCulture));
			// Null counts as empty: Visible for the emptiness converter and Collapsed for the
			// not-emptiness one.
			Assert.Equal(MvxVisibility.Visible, new EmptinessToVisibilityValueConverter().Convert(null, null, null, CultureInfo.InvariantCulture));
			Assert.Equal(MvxVisibility.Collapsed, new NotEmptinessToVisibilityValueConverter().Convert(null, null, null, CultureInfo.InvariantCulture));
		}

		[Fact]
		public void MoneyAndTimeConvertersFormat()
		{
			var money = new MoneyDollarValueConverter();
			// Expected texts use N2 of the current culture so the checks hold under any culture;
			// the DebitStyle parameter adds a minus, and ConvertBack parses "$ 12.50" to 12.5.
			Assert.Equal("$ " + 12.5m.ToString("N2"), money.Convert(12.5m, typeof(string), null, CultureInfo.InvariantCulture));
			Assert.Equal("$ -" + 12.5m.ToString("N2"), money.Convert(12.5m, typeof(string), "DebitStyle", CultureInfo.InvariantCulture));
			Assert.Equal(12.5d, money.ConvertBack("$ 12.50", typeof(double), null, CultureInfo.InvariantCulture));
			// 90 minutes gives 1.5 hours, formatted with N2.
			Assert.Equal(1.5m.ToString("N2"), new MinutesToHoursValueConverter().Convert(90m, typeof(string), null, CultureInfo.InvariantCulture));
		}
	}
}
