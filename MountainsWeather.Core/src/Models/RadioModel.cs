/*
 * Selectable option for a radio list, carrying either an integer or a string value. Only
 * IsSelected raises property-changed notifications.
 */
using MvvmCross.ViewModels;

namespace MountainsWeather.Core.Models
{
    public class RadioModel : MvxViewModel
    {
        public string Name { get; set; }
        public int Value { get; set; }
        public string StringValue { get; set; }

        public RadioModel()
        {
        }

        /// <summary>
        /// Sets Value only, so StringValue stays null.
        /// </summary>
        public RadioModel(string name, int value, bool isSelected = false)
        {
            Name = name;
            Value = value;
            IsSelected = isSelected;
        }

        /// <summary>
        /// Sets StringValue only, so Value stays 0.
        /// </summary>
        public RadioModel(string name, string value, bool isSelected = false)
        {
            Name = name;
            StringValue = value;
            IsSelected = isSelected;
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set => SetProperty(ref _isSelected, value);
        }

        /// <summary>
        /// Formatting the item as text yields its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
