/*
 * Chart elements report property changes, keep a collection of unlistened user actions, and accept
 * a native controller.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XamarinForms.Charts.Internal {
    public interface IChartElement : INotifyPropertyChanged {
        ICollection<UserPublicActionBase> UnlistenedUpdates { get; }
        void SetController(INativeElementController controller);
    }
}
