using System.Reflection;
using System.Windows;
using HelperClasses.Properties;

namespace Jalrovik.CSharp.Common.Helpers
{
    /// <summary>
    /// The tool's message boxes, titled with the tool's name.
    /// </summary>
    public static class MessageDialog
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, Resources.Title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Asks a yes / no question; true for yes.
        /// </summary>
        public static bool ShowQuestion(string message)
        {
            return MessageBox.Show(message, Resources.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// The about box: the tool's title and the program's version.
        /// </summary>
        public static void ShowAbout()
        {
            Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            MessageBox.Show(Resources.Title + "\n" + string.Format(Resources.About_Version, program.GetName().Version),
                Resources.Title, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
