namespace Jalrovik.CSharp.Common.Helpers
{
    /// <summary>
    /// A page of the wizard, as the main window shows it.
    /// </summary>
    public interface IPageViewModel
    {
        string Name { get; }

        /// <summary>
        /// Called when the page is shown again through Back.
        /// </summary>
        void Reinitialize();
    }
}
