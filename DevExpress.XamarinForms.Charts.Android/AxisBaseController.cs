using Android.Content;
using DevExpress.XamarinForms.Charts.Internal;

namespace DevExpress.XamarinForms.Charts.Android {
    /// <summary>
    /// The platform side of one axis: it keeps the settings it last took from the axis it mirrors.
    /// </summary>
    internal abstract class AxisBaseController : INativeElementController {
        protected AxisBaseController(Context context, AxisControllerRepository repository) {
            Context = context;
            Repository = repository;
        }

        public Context Context { get; }
        public AxisControllerRepository Repository { get; }
        public string Title { get; private set; }

        public virtual void UpdateElement(AxisBase axis) {
            Title = axis.Title?.Text;
        }
    }
}
