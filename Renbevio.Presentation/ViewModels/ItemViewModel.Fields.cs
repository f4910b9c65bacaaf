/*
 * Backing fields for an item's favourite flag and two string values.
 */
namespace Renbevio.Presentation.ViewModels
{
    public partial class ItemViewModel
    {
        bool _favorite;
        string _isfavimg, _isnotfavimg;
    }
}
