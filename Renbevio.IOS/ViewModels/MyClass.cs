using MvvmCross.ViewModels;

namespace Renbevio.IOS.ViewModels
{
    /// <summary>
    /// An empty MvxApplication; Setup uses Presentation.App, not this class.
    /// </summary>
    public class MyClass : MvxApplication
    {
    }
}
