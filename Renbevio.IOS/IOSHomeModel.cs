using MvvmCross.ViewModels;

namespace Renbevio.IOS
{
    /// <summary>
    /// Title has only a setter, so bindings can push a value but nothing here can read it back.
    /// </summary>
    public class IOSHomeModel : MvxViewModel
    {
        private string _title;

        public IOSHomeModel()
        {
        }

        public string Title
        {
            set { SetProperty(ref this._title, value); }
        }
    }
}
