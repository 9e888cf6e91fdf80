/*
 * Maps a bool to view visibility, with the converter parameter choosing whether a false value
 * collapses the view or only hides it and keeps its space.
 */
using MvvmCross.Plugin.Visibility;
using MvvmCross.UI;
using System;
using System.Globalization;

namespace MountainsWeather.Droid.Converters
{
    public class VisibilityConverter : MvxBaseVisibilityValueConverter<bool>
    {
        protected override MvxVisibility Convert(bool value, object parameter, CultureInfo culture)
        {
            if (parameter == null)
                return value ? MvxVisibility.Visible : MvxVisibility.Collapsed;

            // Any parameter other than null or "hidden" gives Collapsed even when value is true;
            // for example, a parameter of "x" with true still collapses the view.
            if (parameter.ToString() == "hidden")
                return value ? MvxVisibility.Visible : MvxVisibility.Hidden;

            return MvxVisibility.Collapsed;
        }
    }
}
