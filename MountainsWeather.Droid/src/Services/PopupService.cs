/*
 * Shows dialogs, toasts and snackbars for the shared core on the current activity. Alert dialogs
 * use the app's AlertDialogTheme, and the nested OnShowListener recolors their buttons once they
 * exist. The toast field is shared between calls so that a new toast replaces the one on screen.
 * ShowPopup, ShowToast and ShowSnackBar post their work to the UI thread inside a catch-all. The
 * two list dialogs run on the calling thread and write the user's choices straight into the models
 * they receive.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using MountainsWeather.Core.Services;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Text;
using Java.Lang;
using MountainsWeather.Core.Models;
using AndroidX.Core.Content;
using Google.Android.Material.Snackbar;
using Android.Widget;
using Android.Graphics.Drawables;

namespace MountainsWeather.Droid.Services
{
    public class PopupService : IPopupService
    {
        /// <summary>
        /// AlertDialog buttons can only be fetched after the dialog is shown, so the button colors
        /// are set in OnShow and not when the dialog is built.
        /// </summary>
        class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
        {
            readonly Activity _context;
            readonly AlertDialog _popup;
            public OnShowListener(AlertDialog popup, Activity context)
            {
                _popup = popup;
                _context = context;
            }
            public void OnShow(IDialogInterface dialog)
            {
                var button = _popup.GetButton((int)DialogButtonType.Positive);
                // A button that was never added comes back null, for example the negative button
                // in a one-button ShowPopup, so each one is checked before it is colored.
                if (button != null)
                    button.SetTextColor(ColorStateList.ValueOf(new Color(ContextCompat.GetColor(_context, Resource.Color.colorPrimary))));

                var negativeButton = _popup.GetButton((int)DialogButtonType.Negative);
                if (negativeButton != null)
                    negativeButton.SetTextColor(ColorStateList.ValueOf(new Color(ContextCompat.GetColor(_context, Resource.Color.colorSecondText))));
            }
        }

        /// <summary>
        /// The last toast shown; it is only read and replaced on the UI thread, inside ShowToast's
        /// posted action.
        /// </summary>
        Toast toast;

        /// <summary>
        /// isCancelable controls both the back button and touches outside the dialog; the first
        /// button is always added as the positive button.
        /// </summary>
        public void ShowPopup(string title, string content, string firstButtonText, Action firstButtonAction, string secondButtonText, Action secondButtonAction, bool isCancelable = true)
        {
            try
            {
                var context = CrossCurrentActivity.Current.Activity;
                context.RunOnUiThread(() =>
                {
                    var popup = new AlertDialog.Builder(context, Resource.Style.AlertDialogTheme)
                                                    .SetCancelable(isCancelable)
                                                    .Create();
                    popup.SetCanceledOnTouchOutside(isCancelable);
                    popup.SetTitle(title);
                    popup.SetMessage(content);
                    popup.SetButton((int)DialogButtonType.Positive, firstButtonText, (s, a) =>
                    {
                        firstButtonAction();
                    });
                    popup.SetOnShowListener(new OnShowListener(popup, context));
                    // The negative button is added only when it has both a non-empty label and an
                    // action; otherwise the dialog has a single button.
                    if (!string.IsNullOrEmpty(secondButtonText) && secondButtonAction != null)
                        popup.SetButton((int)DialogButtonType.Negative, secondButtonText, (s, a) =>
                        {
                            secondButtonAction();
                        });

                    popup.Show();
                });
            }
            catch
            {
            }
        }
        
        public void ShowToast(string message, bool isLongDuration = false)
        {
            try
            {
                var context = CrossCurrentActivity.Current.Activity;
                context.RunOnUiThread(() =>
                {
                    toast?.Cancel();//cancels any already on screen, so no queue occurs

                    toast = Toast.MakeText(context, message, isLongDuration ? ToastLength.Long : ToastLength.Short);
                    toast.Show();
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// view must be an Android View, because it is cast directly; length is passed unchanged to
        /// Snackbar.Make, and the action button appears only when action is not null.
        /// </summary>
        public void ShowSnackBar(object view, string message, int length, string actionText = "", System.Action action = null)
        {
            try
            {
                var context = CrossCurrentActivity.Current.Activity;
                context.RunOnUiThread(() =>
                {
                    Snackbar snack = Snackbar.Make((Android.Views.View)view, message, length);
                    if (action != null)
                    {
                        snack.SetAction(actionText, (Android.Views.View v) =>
                        {
                            action();
                        });
                    }
                    
                    snack.Show();
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tick or untick is written into the matching CheckBoxModel at once, since e.Which
        /// indexes the same list the labels came from. Pressing cancel does not undo these changes,
        /// so actionCancel sees the edited models.
        /// </summary>
        public void ShowCheckBoxPopup(string title, List<CheckBoxModel> filters, Action actionSave, Action actionCancel)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var popup = new AlertDialog.Builder(activity, Resource.Style.AlertDialogTheme);
            popup.SetTitle(title);
            popup.SetMultiChoiceItems(filters.Select(x => GetHtmlText(x.Name)).ToArray(), filters.Select(x => x.IsChecked).ToArray(), (s, e) =>
            {
                var item = filters.ElementAt(e.Which);
                item.IsChecked = e.IsChecked;
            });
            popup.SetPositiveButton(activity.GetString(Resource.String.ok), (s, e) => { actionSave(); });
            popup.SetNegativeButton(activity.GetString(Resource.String.cancel), (s, e) => { actionCancel(); });

            var dialog = popup.Create();
            dialog.SetOnShowListener(new OnShowListener(dialog, activity));
            dialog.Show();
        }

        public void ShowRadioGroupPopup(string title, List<RadioModel> items, Action actionSave, Action actionCancel)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var popup = new AlertDialog.Builder(activity, Resource.Style.AlertDialogTheme);
            popup.SetTitle(title);
            // FindIndex gives -1 when no item is selected, and the dialog then opens with no
            // choice checked.
            popup.SetSingleChoiceItems(items.Select(x => GetHtmlText(x.Name)).ToArray(), items.FindIndex(x => x.IsSelected), (s, e) =>
            {
                // Every item is cleared before the tapped one is set, so at most one model has
                // IsSelected true after a tap.
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].IsSelected = false;
                }

                var item = items.ElementAt(e.Which);
                item.IsSelected = true;
            });
            popup.SetPositiveButton(activity.GetString(Resource.String.ok), (s, e) => { actionSave(); });
            popup.SetNegativeButton(activity.GetString(Resource.String.cancel), (s, e) => { actionCancel(); });

            var dialog = popup.Create();
            dialog.SetOnShowListener(new OnShowListener(dialog, activity));
            dialog.Show();
        }

        /// <summary>
        /// Wraps the label in a font tag with a fixed color; API 24 and later take the overload
        /// with a legacy-mode flag, and older versions use the single-argument form.
        /// </summary>
        private ISpanned GetHtmlText(string text)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                return Html.FromHtml("<font color='#757575'>" + text + "</font>", FromHtmlOptions.ModeLegacy);
            else
                return Html.FromHtml("<font color='#757575'>" + text + "</font>");
        }
    }
}
