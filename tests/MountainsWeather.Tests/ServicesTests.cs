/*
 * Tests that resolve the popup service from the MvvmCross container after a launch and work its
 * dialogs, toasts and snackbars through the device. Counters show which callbacks ran. Only Launch
 * is used here: the privacy screen stays up, and the services work on top of it.
 */
using System.Collections.Generic;
using MountainsWeather.Core.Models;
using MountainsWeather.Core.Services;
using MvvmCross;
using Xunit;

namespace MountainsWeather.Tests
{
    /// <summary>The platform services as Setup registers them, with the app's activity as the current one.</summary>
    public class ServicesTests : DeviceTest
    {
        [Fact]
        public void PopupsToastsAndSnackbarsShowAndRunTheirActions()
        {
            Launch();
            var popups = Mvx.IoCProvider.Resolve<IPopupService>();
            int first = 0, second = 0;

            // With a null second action the dialog shows only the first button, so "(No)" is
            // absent.
            popups.ShowPopup("Title", "Text", "OK", () => first++, "No", null);
            Assert.Contains("(OK)", Device.Screen());
            Assert.DoesNotContain("(No)", Device.Screen());
            popups.ShowPopup("Title", "Text", "OK", () => first++, "No", () => second++);
            Assert.Contains("dialog: Title", Device.Screen());
            Assert.Contains("(OK) (No)", Device.Screen());
            // Tapping "No" closes the dialog and runs only the second action, so first stays 0 and
            // second becomes 1.
            Assert.DoesNotContain("dialog:", Device.Input("dialog No"));
            Assert.Equal((0, 1), (first, second));

            popups.ShowToast("first");
            // The second toast replaces the first on the device, and passing true gives it the
            // long duration.
            popups.ShowToast("second", true);
            Assert.Equal("second", Device.Toast.Text);
            Assert.Equal(Android.Widget.ToastLength.Long, Device.Toast.Duration);

            popups.ShowSnackBar(new Android.Views.View(), "Saved", -2, "Undo", () => first++);
            Assert.Contains("snackbar: Saved (Undo)", Device.Screen());
            // Tapping the snackbar's action closes it and runs the callback once, taking first
            // from 0 to 1.
            Assert.DoesNotContain("snackbar", Device.Input("tap Undo"));
            Assert.Equal(1, first);
        }

        [Fact]
        public void ChoicePopupsChangeTheItemsAndRunSaveOrCancel()
        {
            Launch();
            var popups = Mvx.IoCProvider.Resolve<IPopupService>();
            int saved = 0, cancelled = 0;
            var boxes = new List<CheckBoxModel> { new CheckBoxModel("Lakes", 1), new CheckBoxModel("Peaks", 2, true) };
            popups.ShowCheckBoxPopup("Show", boxes, () => saved++, () => cancelled++);
            Assert.Contains("[ ] Lakes", Device.Screen());
            Assert.Contains("[x] Peaks", Device.Screen());
            // Each tap flips its box (Lakes goes false to true, Peaks true to false). OK then
            // writes the flips into the models and runs only the save callback.
            Device.Input("dialog Lakes");
            Device.Input("dialog Peaks");
            Device.Input("dialog OK");
            Assert.Equal((true, false, 1, 0), (boxes[0].IsChecked, boxes[1].IsChecked, saved, cancelled));

            var radios = new List<RadioModel> { new RadioModel("Day", 0, true), new RadioModel("Night", 1) };
            popups.ShowRadioGroupPopup("Theme", radios, () => saved++, () => cancelled++);
            Assert.Contains("[x] Day", Device.Screen());
            // Picking Night moves the mark off Day. Cancel runs the cancel callback, and the
            // models keep Night selected, as the tuple below shows.
            Device.Input("dialog Night");
            Assert.Contains("[x] Night", Device.Screen());
            Device.Input("dialog Cancel");
            Assert.Equal((false, true, 1, 1), (radios[0].IsSelected, radios[1].IsSelected, saved, cancelled));
            Assert.DoesNotContain("dialog:", Device.Screen());
        }
    }
}
