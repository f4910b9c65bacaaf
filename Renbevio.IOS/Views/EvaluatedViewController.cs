using System;
using UIKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// A tab whose evaluate action the screen shown with it sets; the tab runs it when the rider
    /// asks for the itineraries.
    /// </summary>
    public class EvaluatedViewController : UIViewController
    {
        public Action EvaluatedAction { get; set; }

        public void Evaluate()
        {
            EvaluatedAction?.Invoke();
        }
    }
}
