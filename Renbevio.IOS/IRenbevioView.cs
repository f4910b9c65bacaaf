namespace Renbevio.IOS
{
    using Renbevio.Presentation.Framework;

    /// <summary>
    /// RenbevioViewControllerAdapter casts each view to this type and reads
    /// ObserveKeyboardNotifications when the view appears.
    /// </summary>
    public interface IRenbevioView
    {
        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>The view model.</value>
        PageViewModel ViewModel { get; }

        /// <summary>
        /// Gets a value indicating whether this instance observe keyboard notifications.
        /// </summary>
        /// <value><c>true</c> if observe keyboard notifications; otherwise, <c>false</c>.</value>
        bool ObserveKeyboardNotifications { get; }
    }
}
