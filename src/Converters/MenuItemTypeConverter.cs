/*
 * Maps a MenuItemType to the icon file a menu row shows. Only the value is used, and the
 * conversion runs one way, from the value to the file name.
 */
using ObviDor.Models;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ObviDor.Converters
{
    /// <summary>
    /// Gives a menu item's icon file: the same icon as the section's Home tile.
    /// </summary>
    public class MenuItemTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws on a null value. Home, and any value with no case of its own, falls
            // to the default icon.
            switch ((MenuItemType)value)
            {
                case MenuItemType.LatestTips:
                    return "ic_tips.png";
                case MenuItemType.LiteracyByAge:
                    return "ic_clock.png";
                case MenuItemType.SixSkillsBySixYears:
                    return "ic_check.png";
                case MenuItemType.ResourcesForCaregivers:
                // Both resource sections share the bookmark icon.
                case MenuItemType.ResourcesInSpanish:
                    return "ic_bookmark.png";
                case MenuItemType.Notifications:
                    return "ic_notification.png";
                default:
                    return "ic_home.png";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
