/*
 * Turns a bound signal-strength number into one of four shared strength icons for display. The
 * converter picks an image from fixed thresholds, and SignalIcon holds the images once so every
 * conversion reuses them.
 */
using System;
using System.Windows.Data;
using Jalrovik.CSharp.Common.Views;
using System.Windows.Media.Imaging;
using System.Windows;
using Jalrovik.CSharp.Common.Models;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// One-way binding converter; converting back is not supported and throws.
    /// </summary>
    class SignalIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            dynamic strength = value;
            if (strength != null)
            {
                // The dynamic cast needs the bound value to convert to int at run time.
                int strengthValue = (int)strength;
                if (strengthValue > -50)
                {
                    return SignalIcon.Excellent;
                }
                else if (strengthValue <= -50 && strengthValue >= -60)
                {
                    // Branches are tested in order, so a boundary value takes the first match: -50
                    // and -60 both give Good, -65 and -70 give Fair, -71 gives Weak.
                    return SignalIcon.Good;
                }
                else if (strengthValue <= -60 && strengthValue >= -70)
                {
                    return SignalIcon.Fair;
                }
                else
                {
                    return SignalIcon.Weak;
                }
            }
            // A null value is shown as Weak.
            return SignalIcon.Weak;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The static images are loaded once from pack URIs in the WifiSetupToolViews assembly and
    /// shared by every binding.
    /// </summary>
    public static class SignalIcon
    {
        public static BitmapImage Excellent = new BitmapImage(new Uri("pack://application:,,,/WifiSetupToolViews;component/Images/ico_strength_excellent.png"));
        public static BitmapImage Good = new BitmapImage(new Uri("pack://application:,,,/WifiSetupToolViews;component/Images/ico_strength_good.png"));
        public static BitmapImage Fair = new BitmapImage(new Uri("pack://application:,,,/WifiSetupToolViews;component/Images/ico_strength_fair.png"));
        public static BitmapImage Weak = new BitmapImage(new Uri("pack://application:,,,/WifiSetupToolViews;component/Images/ico_strength_weak.png"));
    }
}
