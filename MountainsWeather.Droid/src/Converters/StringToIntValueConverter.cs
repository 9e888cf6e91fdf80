/*
 * Turns a drawable resource name from a view model into its Android resource id, looking it up in
 * the current activity's package so layouts can bind image names directly.
 */
using Android.Content;
using MvvmCross.Converters;
using Plugin.CurrentActivity;
using System;
using System.Globalization;

namespace MountainsWeather.Droid.Converters
{
    public class StringToIntValueConverter : MvxValueConverter<string, int>
    {
        public Context Context => CrossCurrentActivity.Current.Activity;

        protected override int Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            if(string.IsNullOrEmpty(value))
                return 0;

            // GetIdentifier returns 0 when no drawable has this name, so an unknown name and an
            // empty one both end up as id 0.
            return Context.Resources.GetIdentifier(value, "drawable", Context.PackageName);
        }
    }
}
