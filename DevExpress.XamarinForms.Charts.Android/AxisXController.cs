using Android.Content;

namespace DevExpress.XamarinForms.Charts.Android {
    internal class AxisXController : AxisBaseController {
        AxisXController(Context context, AxisControllerRepository repository) : base(context, repository) {
        }

        // The controller for a horizontal axis; one type serves every kind the chart assembly has.
        public static AxisXController Create(AxisX axis, Context context, AxisControllerRepository repository) {
            return new AxisXController(context, repository);
        }
    }
}
