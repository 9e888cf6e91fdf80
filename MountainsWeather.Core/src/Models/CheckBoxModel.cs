/*
 * Plain data for one check box item: a label, an integer value and a checked state that defaults
 * to false. Changes raise no notifications.
 */
namespace MountainsWeather.Core.Models
{
    public class CheckBoxModel
    {
        public string Name { get; set; }
        public int EnumValue { get; set; }
        public bool IsChecked { get; set; }

        public CheckBoxModel(string name, int enumValue, bool isChecked = false)
        {
            Name = name;
            EnumValue = enumValue;
            IsChecked = isChecked;
        }
    }
}
