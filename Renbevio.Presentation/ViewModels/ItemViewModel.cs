/*
 * Write-only setters that store an item's favourite state and its two image names in fields of
 * this partial class.
 */
using Renbevio.Business;

using Renbevio.Presentation.Reactions;
using Renbevio.Presentation.Framework;
using Renbevio.Client.User;
using Renbevio.Common;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ItemViewModel : BaseViewModel
    {
        public bool Favorite { set => _favorite = value; }

        public string IsFavImg { set => _isfavimg = value; }

        public string IsNotFavImg { set => _isnotfavimg = value; }
    }
}
