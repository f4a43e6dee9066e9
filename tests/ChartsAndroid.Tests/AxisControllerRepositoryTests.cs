/*
 * Checks that AxisControllerRepository hands every chart that asks for the same axis object one
 * shared controller and counts its users, while a different axis gets its own controller with a
 * count of one.
 */
using DevExpress.XamarinForms.Charts;
using DevExpress.XamarinForms.Charts.Android;
using Xunit;

namespace ChartsAndroid.Tests {
    public class AxisControllerRepositoryTests {
        // Charts that show one axis share its controller.
        [Fact]
        public void ChartsAskingForOneAxisShareOneCountedController() {
            var repository = new AxisControllerRepository();
            var axisX = new NumericAxisX { Title = new AxisTitle { Text = "Reading" } };
            var axisY = new NumericAxisY { GridAlignment = 5 };
            object chart1 = new object(), chart2 = new object();

            var first = repository.GetAxisXController(axisX, chart1, null);
            axisX.Title.Text = "Renamed";
            var second = repository.GetAxisXController(axisX, chart2, null);
            var own = repository.GetAxisYController(axisY, chart1, null);

            Assert.Same(first, second);
            Assert.Equal(2, repository.GetCounter(first));
            // The title is taken when the controller is first made: renaming the axis before the
            // second request does not change the shared controller, which still shows "Reading".
            Assert.Equal("Reading", second.Title);
            Assert.NotSame(first, own);
            Assert.Equal(1, repository.GetCounter(own));
            Assert.Equal(5, own.GridAlignment);
        }
    }
}
