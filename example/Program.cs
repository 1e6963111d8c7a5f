/*
 * Wires a device, its three polling rates and two one-entry dictionaries into the shared settings,
 * then drives a MaraModel as a view would and prints the results. A handler logs every property
 * change with its old and new values, so each setter below prints a line. Two profiles are added,
 * one named by translation and one by an assigned device profile, then each profile's name, rates
 * and button group names are printed.
 */
using Contract.Common;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtelin.Synapse3.Example
{
    /// <summary>
    /// Plays the calling application's part: sets the settings and the device's polling rates,
    /// then drives the model as the views would.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Device device = new Device { Name = "Mara" };
            // The helper is looked up by this exact Device object, since Device does not override
            // equality, so the same object must be made the current device below.
            DeviceHelper.GetDeviceInstance(device).PollingRateList.AddRange(new[] { 125, 500, 1000 });

            ApplicationSetting setting = ApplicationSetting.GetApplicationSettingInstance();
            setting.CurrentDevice = device;
            setting.CurrentCulture = "en-US";
            setting.EnglishDictionary = new Dictionary<string, string> { { "Profile_Default", "Default Profile" } };
            setting.OthersDictionary = new Dictionary<string, string> { { "Profile_Default", "Standardprofil" } };

            MaraModel model = new MaraModel();
            model.PropertyChanged += (sender, e) =>
            {
                PropertyValueChangedEventArgs args = (PropertyValueChangedEventArgs)e;
                Console.WriteLine($"PropertyChanged {args.PropertyName}: {args.OldValue} -> {args.NewValue}");
            };

            MaraProfile translated = new MaraProfile { DragProfileLanguageKey = "Profile_Default" };
            // With en-US as the culture the key is read from EnglishDictionary, giving the name
            // Default Profile.
            translated.UpdateTranslations();
            // Assigning the device profile names this profile Gaming and copies 125, 500 and 1000
            // into its polling rate list.
            MaraProfile assigned = new MaraProfile { DeviceProfile = new Profile { Name = "Gaming" } };

            model.GetProfileList.Add(translated);
            model.GetProfileList.Add(assigned);
            model.SelectedProfile = assigned;
            model.PopupText = "Profile Gaming selected";
            model.ShowPopup = true;

            Console.WriteLine($"DeviceName: {model.DeviceName}");
            foreach (MaraProfile profile in model.GetProfileList)
            {
                Console.WriteLine($"Profile: {profile.ProfileNameLocal}");
                Console.WriteLine($"  Polling rates: {string.Join(", ", profile.GetSensitivityPollingRate.DummyList)}");
                Console.WriteLine($"  Button groups: {string.Join(", ", profile.GetSetButtonGroup.Select(x => x.GroupName))}");
            }
        }
    }
}
