/*
 * Platform controller of a numeric Y axis: each update takes the title through the base, then the
 * axis' grid alignment.
 */
using Android.Content;

namespace DevExpress.XamarinForms.Charts.Android {
    internal class NumericAxisYController : AxisBaseController {
        public NumericAxisYController(Context context, AxisControllerRepository repository) : base(context, repository) {
        }

        public double GridAlignment { get; private set; }

        public override void UpdateElement(AxisBase axis) {
            base.UpdateElement(axis);
            // The cast throws InvalidCastException when given any other axis type.
            GridAlignment = ((NumericAxisY)axis).GridAlignment;
        }
    }
}
