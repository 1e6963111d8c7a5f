/*
 * Checks MaraProfile: the button groups a new profile holds, how assigning a device profile
 * renames it and refills its polling rates, and how its name follows the current culture's
 * dictionary. Both classes sit in the ApplicationSetting collection, so xUnit never runs these
 * tests in parallel with others that change the shared settings.
 */
using Contract.Common;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;
using System.Collections.Generic;
using Xunit;

namespace Ixtelin.Synapse3.Model.Tests
{
    [Collection("ApplicationSetting")]
    public class MaraProfileTests
    {
        [Fact]
        public void NewProfileHoldsTheButtonGroupsOfTheShippedFile()
        {
            MaraProfile profile = new MaraProfile();

            Assert.Equal(4, profile.GetSetButtonGroup.Count);
            Assert.Equal("Sensitivity", profile.GetSetButtonGroup[1].GroupName);
            // The Sensitivity group is second and its three actions must come in this order.
            Assert.Equal(new[] { "Sensitivity Stage Up", "Sensitivity Stage Down", "Sensitivity Clutch" }, profile.GetSetButtonGroup[1].ButtonList);
        }

        [Fact]
        public void AssigningAProfileTakesItsNameAndMirrorsTheDevicePollingRates()
        {
            Device device = new Device { Name = "Mara" };
            // Rates go into the helper for this exact Device object, which is then made current,
            // because helpers are found by reference.
            DeviceHelper.GetDeviceInstance(device).PollingRateList.AddRange(new[] { 125, 500, 1000 });
            ApplicationSetting.GetApplicationSettingInstance().CurrentDevice = device;
            MaraProfile profile = new MaraProfile();
            // Keeps the profile a new MaraProfile starts with, to check that it is reported as the
            // old value.
            Profile first = profile.DeviceProfile;
            Profile gaming = new Profile { Name = "Gaming" };
            List<PropertyValueChangedEventArgs> raised = new List<PropertyValueChangedEventArgs>();
            profile.PropertyChanged += (sender, e) => raised.Add((PropertyValueChangedEventArgs)e);

            profile.DeviceProfile = gaming;

            Assert.Equal("Gaming", profile.ProfileNameLocal);
            Assert.Equal(new[] { 125, 500, 1000 }, profile.GetSensitivityPollingRate.DummyList);
            // ProfileNameLocal is announced before DeviceProfile, with a null old name since a new
            // profile has none.
            Assert.Equal(2, raised.Count);
            Assert.Equal("ProfileNameLocal", raised[0].PropertyName);
            Assert.Null(raised[0].OldValue);
            Assert.Equal("Gaming", raised[0].NewValue);
            Assert.Equal("DeviceProfile", raised[1].PropertyName);
            Assert.Same(first, raised[1].OldValue);
            Assert.Same(gaming, raised[1].NewValue);

            // A second assignment must replace the rates rather than append, so the list stays
            // 125, 500, 1000 instead of six entries.
            profile.DeviceProfile = new Profile { Name = "Office" };

            Assert.Equal("Office", profile.ProfileNameLocal);
            Assert.Equal("Gaming", raised[2].OldValue);
            Assert.Equal("Office", raised[2].NewValue);
            Assert.Equal(new[] { 125, 500, 1000 }, profile.GetSensitivityPollingRate.DummyList);
        }

        [Fact]
        public void UpdateTranslationsReadsTheDictionaryOfTheCulture()
        {
            ApplicationSetting setting = ApplicationSetting.GetApplicationSettingInstance();
            setting.EnglishDictionary = new Dictionary<string, string> { { "Profile_Default", "Default" } };
            setting.OthersDictionary = new Dictionary<string, string> { { "Profile_Default", "Standard" } };
            MaraProfile profile = new MaraProfile();
            List<PropertyValueChangedEventArgs> raised = new List<PropertyValueChangedEventArgs>();
            profile.PropertyChanged += (sender, e) => raised.Add((PropertyValueChangedEventArgs)e);

            setting.CurrentCulture = "en-US";
            profile.UpdateTranslations();
            // No language key is set yet, so the call changes nothing and raises no event.
            Assert.Empty(raised);

            profile.DragProfileLanguageKey = "Profile_Default";
            // Clearing here drops any event from setting the key, so the count below holds only
            // the three translation calls.
            raised.Clear();
            profile.UpdateTranslations();
            Assert.Equal("Default", profile.ProfileNameLocal);

            setting.CurrentCulture = "de-DE";
            // Any culture other than en-US reads OthersDictionary, so the name becomes Standard.
            profile.UpdateTranslations();
            Assert.Equal("Standard", profile.ProfileNameLocal);

            profile.UpdateTranslations();
            // The third call repeats the same text yet still raises, with Standard as both old and
            // new value, so translating notifies even without a change.
            Assert.Equal(3, raised.Count);
            Assert.All(raised, e => Assert.Equal("ProfileNameLocal", e.PropertyName));
            Assert.Equal("Standard", raised[2].OldValue);
            Assert.Equal("Standard", raised[2].NewValue);
        }
    }
}
