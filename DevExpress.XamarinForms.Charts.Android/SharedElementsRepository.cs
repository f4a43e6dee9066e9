/*
 * Keeps one controller per element and, for each controller, the set of owners that use it. A
 * caller looks up the controller with GetElementController and adds one with AddElementController
 * only when none is found. It records each owner with CreateOrUpdateCounter, after which
 * GetCounter gives the number of distinct owners.
 */
using System.Collections.Generic;

namespace DevExpress.XamarinForms.Charts.Android {
    /// <summary>
    /// One controller per element, shared by every owner (chart) that shows the element; each
    /// controller counts the distinct owners using it.
    /// </summary>
    internal class SharedElementsRepository<TElement, TController, TOwner> where TController : class {
        readonly Dictionary<TElement, TController> controllers = new Dictionary<TElement, TController>();
        readonly Dictionary<TController, HashSet<TOwner>> owners = new Dictionary<TController, HashSet<TOwner>>();

        public TController GetElementController(TElement element) {
            return controllers.TryGetValue(element, out var controller) ? controller : null;
        }

        public void AddElementController(TElement element, TController controller, TOwner owner) {
            // Dictionary.Add throws ArgumentException when the element already has a controller,
            // so the lookup has to come first.
            controllers.Add(element, controller);
        }

        public void CreateOrUpdateCounter(TController controller, TOwner owner) {
            if (!owners.TryGetValue(controller, out var users))
                owners.Add(controller, users = new HashSet<TOwner>());
            // A HashSet ignores an owner added twice, so the same chart is counted once.
            users.Add(owner);
        }

        public int GetCounter(TController controller) {
            // Gives 0 for a controller that never had an owner recorded.
            return owners.TryGetValue(controller, out var users) ? users.Count : 0;
        }
    }
}
