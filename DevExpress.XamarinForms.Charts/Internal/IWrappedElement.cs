/*
 * Elements that create a Xamarin.Forms bindable wrapper for themselves and can destroy it.
 */
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Charts.Internal {
    public interface IWrappedElement {
        BindableObject CreateWrapper();
        void DestroyWrapper();
    }
}
