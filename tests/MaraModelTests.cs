/*
 * Checks a new MaraModel's starting state and that its setters notify only on an actual change,
 * carrying both old and new values. Each test sets the shared settings' current device first,
 * since the model takes its device name from there.
 */
using Contract.Common;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;
using System.Collections.Generic;
using Xunit;

namespace Ixtelin.Synapse3.Model.Tests
{
    // Every test that sets the shared ApplicationSetting runs in this one collection.
    [Collection("ApplicationSetting")]
    public class MaraModelTests
    {
        [Fact]
        public void NewModelTakesTheCurrentDeviceNameAndStartsHidden()
        {
            ApplicationSetting.GetApplicationSettingInstance().CurrentDevice = new Device { Name = "Mara" };

            MaraModel model = new MaraModel();

            Assert.Equal("Mara", model.DeviceName);
            Assert.Empty(model.GetProfileList);
            Assert.NotNull(model.SelectedProfile);
            Assert.False(model.ShowPopup);
            Assert.False(model.IsButtonListVisible);
            Assert.False(model.IsButtonActionVisible);
        }

        [Fact]
        public void SetterNotifiesOnceWithOldAndNewValuesOnlyOnARealChange()
        {
            ApplicationSetting.GetApplicationSettingInstance().CurrentDevice = new Device { Name = "Mara" };
            MaraModel model = new MaraModel();
            List<PropertyValueChangedEventArgs> raised = new List<PropertyValueChangedEventArgs>();
            model.PropertyChanged += (sender, e) => raised.Add((PropertyValueChangedEventArgs)e);

            model.PopupText = "Saved";
            // The second identical assignment must raise nothing, so exactly one event is
            // expected.
            model.PopupText = "Saved";

            PropertyValueChangedEventArgs args = Assert.Single(raised);
            Assert.Equal("PopupText", args.PropertyName);
            // The popup text starts as an empty string rather than null, so that is the expected
            // old value.
            Assert.Equal(string.Empty, args.OldValue);
            Assert.Equal("Saved", args.NewValue);
        }
    }
}
