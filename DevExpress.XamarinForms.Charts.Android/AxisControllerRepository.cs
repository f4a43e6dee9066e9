/*
 * Keeps one Android controller per axis object and shares it among owners. When a controller for
 * the axis is already stored, it is returned and the requesting owner is passed to
 * CreateOrUpdateCounter. Otherwise a new controller is created, stored with the owner, counted and
 * given the axis state.
 */
using Android.Content;
using DevExpress.XamarinForms.Charts.Internal;

namespace DevExpress.XamarinForms.Charts.Android {
    internal class AxisControllerRepository : SharedElementsRepository<AxisBase, AxisBaseController, object> {
        public AxisXController GetAxisXController(AxisX axis, object owner, Context context) {
            var controller = GetElementController(axis);
            // A stored controller is returned without calling UpdateElement, so only the first
            // request pushes the axis state into it.
            if (controller != null) {
                CreateOrUpdateCounter(controller, owner);
                // The cast throws InvalidCastException if the controller stored for this axis is
                // not an AxisXController.
                return (AxisXController)controller;
            }
            controller = AxisXController.Create(axis, context, this);
            AddElementController(axis, controller, owner);
            CreateOrUpdateCounter(controller, owner);
            controller.UpdateElement(axis);
            return (AxisXController)controller;
        }
        public NumericAxisYController GetAxisYController(NumericAxisY axis, object owner, Context context) {
            var controller = GetElementController(axis);
            if (controller != null) {
                CreateOrUpdateCounter(controller, owner);
                return (NumericAxisYController)controller;
            }
            // Unlike the X path, the constructor is not given the axis; the controller first sees
            // it in UpdateElement below.
            controller = new NumericAxisYController(context, this);
            AddElementController(axis, controller, owner);
            CreateOrUpdateCounter(controller, owner);
            controller.UpdateElement(axis);
            return (NumericAxisYController)controller;
        }
    }
}
