using System;
using System.Collections.Generic;
using MountainsWeather.Core.Models;

namespace MountainsWeather.Core.Services
{
    public interface IPopupService
    {
        /// <summary>
        /// The second button and its action are optional, and the popup can be dismissed by
        /// default.
        /// </summary>
        void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction,
            string secondButtonText = null, Action secondButtonAction = null, bool isCancelable = true);

        void ShowToast(string message, bool isLongToastLength = false);

        /// <summary>
        /// length is the display length, passed through as an int; the action only applies
        /// when actionText is given.
        /// </summary>
        void ShowSnackBar(object view, string message, int length, string actionText = "",
            Action action = null);

        /// <summary>
        /// The save and cancel callbacks take no arguments; the chosen state is read back from the
        /// items' IsChecked.
        /// </summary>
        void ShowCheckBoxPopup(string title, List<CheckBoxModel> items, Action actionSave, Action actionCancel);
        /// <summary>
        /// As with check boxes, the choice is read back from the items' IsSelected after save.
        /// </summary>
        void ShowRadioGroupPopup(string title, List<RadioModel> items, Action actionSave, Action actionCancel);
    }
}
