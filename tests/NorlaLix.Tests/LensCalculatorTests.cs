/*
 * Exercises the lens calculator page and its LensCalculatorViewModel. The page is opened either
 * from the browse page's lens header, which lists all cameras in a selectable strip, or from a
 * camera's details page, which shows that camera alone in the title. The focal length, distance,
 * pixel and size boxes are linked: focusing a box turns the others grey, and the focused one is
 * recomputed from the other three. The view model's update methods and camera switching are also
 * tested directly, and a further test checks that rotation is only allowed while the calculator is
 * on screen.
 */
using System.Linq;
using System.Threading.Tasks;
using NorlaLix.Models;
using NorlaLix.ViewModels;
using NorlaLix.Views;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace NorlaLix.Tests
{
    public class LensCalculatorTests : AppTest
    {
        static LensCalculatorPage OpenFromBrowsePage(NavigationPage navigation)
        {
            // The lens header is taken to be the first Grid in the root page's StackLayout.
            // Tapping its first gesture recognizer pushes the calculator.
            var lensHeader = ((StackLayout)((ContentPage)navigation.RootPage).Content).Children.OfType<Grid>().First();
            ((TapGestureRecognizer)lensHeader.GestureRecognizers[0]).SendTapped(lensHeader);
            return (LensCalculatorPage)navigation.CurrentPage;
        }

        static NumericTextBox Box(LensCalculatorPage page, string name)
        {
            return page.FindByName<NumericTextBox>(name);
        }

        [Fact]
        public async Task FromTheBrowsePageItListsEveryCameraOnceAndSwitchesCameras()
        {
            var navigation = Start();
            // L-PRI is made a favourite first, so it appears on the browse page in two groups.
            Open(navigation, "L-PRI").FindByName<Button>("FavoritButton").SendClicked();
            await navigation.PopAsync();

            var page = OpenFromBrowsePage(navigation);
            var strip = page.FindByName<CollectionView>("CameraCollection");
            var cameras = strip.ItemsSource.Cast<BaseCamera>().ToArray();
            // The distinct count and the total length are both 21, so the camera in two groups is
            // listed only once.
            Assert.Equal(21, cameras.Distinct().Count());
            Assert.Equal(21, cameras.Length);
            // The favourited L-PRI is the only selected camera.
            Assert.Equal(new[] { "L-PRI" }, cameras.Where(x => x.IsSelected).Select(x => x.Name));
            Assert.Equal(new[] { "25", "50", "1920", "38.4" }, new[] { "FocalLengthBox", "DistanceBox", "PixelBox", "SizeBox" }.Select(x => Box(page, x).Text));

            // A template item is built and bound to PROMON U750 by hand. Tapping it is then the
            // same as tapping that camera in the strip.
            var item = (StackLayout)strip.ItemTemplate.CreateContent();
            item.BindingContext = cameras.Single(x => x.Name == "PROMON U750");
            ((TapGestureRecognizer)item.GestureRecognizers[0]).SendTapped(item);

            Assert.Equal(new[] { "PROMON U750" }, cameras.Where(x => x.IsSelected).Select(x => x.Name));
            // The selected item shows its BoxView marker. The pixel box takes 1280 from the new
            // camera.
            Assert.True(item.Children.OfType<BoxView>().Single().IsVisible);
            Assert.Equal("1280", Box(page, "PixelBox").Text);
        }

        [Fact]
        public void FromADetailsPageItShowsThatCameraAlone()
        {
            var navigation = Start();
            Open(navigation, "PROMON U1000").FindByName<Button>("LensCalculatorButton").SendClicked();
            var page = (LensCalculatorPage)navigation.CurrentPage;

            var title = (StackLayout)NavigationPage.GetTitleView(page);
            // From a details page, the title's first child is hidden. The second one shows the
            // name of the camera that was opened.
            Assert.False(title.Children[0].IsVisible);
            var camera = (ContentView)title.Children[1];
            Assert.True(camera.IsVisible);
            Assert.Equal("PROMON U1000", ((StackLayout)camera.Content).Children.OfType<Label>().Single().Text);
            Assert.Equal("1984", Box(page, "PixelBox").Text);
        }

        [Fact]
        public void FocusedGreyBoxIsComputedFromTheOtherThree()
        {
            var page = OpenFromBrowsePage(Start());
            var viewModel = (LensCalculatorViewModel)page.BindingContext;
            var boxes = new[] { "FocalLengthBox", "DistanceBox", "PixelBox", "SizeBox" }.Select(x => Box(page, x)).ToArray();

            Focus(boxes[0]);
            // Focusing a box selects all its text. The box being edited keeps a normal colour,
            // while the other three turn grey.
            Assert.Equal(boxes[0].Text.Length, boxes[0].SelectionLength);
            Assert.NotEqual(Color.Gray, boxes[0].TextColor);
            Assert.True(boxes.Skip(1).All(x => x.TextColor == Color.Gray));
            boxes[0].Text = "50";
            Assert.Equal(50, viewModel.FocalLength);

            Focus(boxes[3]);
            // Focusing the size box recomputes it. Doubling the focal length from 25 to 50 halves
            // the size from 38.4 to 19.2, and the grey colouring ends.
            Assert.Equal("19.2", boxes[3].Text);
            Assert.True(boxes.All(x => x.TextColor == Color.Black));

            Focus(boxes[2]);
            boxes[2].Text = "99999";
            // The pixel value is capped at the camera's 1920, and the text is rewritten to match.
            Assert.Equal(1920, viewModel.Pixel);
            Assert.Equal("1920", boxes[2].Text);
            boxes[2].Text = "960";
            Focus(boxes[1]);
            // With focal length 50, size 19.2 and pixel 960, focusing the distance recomputes it
            // to 100.
            Assert.Equal("100", boxes[1].Text);

            Focus(boxes[1]);
            boxes[1].Text = "50";
            Focus(boxes[2]);
            // Halving the distance back to 50 doubles the pixels back to 1920.
            Assert.Equal("1920", boxes[2].Text);

            Focus(boxes[2]);
            boxes[2].Text = "960";
            Focus(boxes[0]);
            // Pixel 960 with distance 50 and size 19.2 gives a focal length of 25.
            Assert.Equal("25", boxes[0].Text);
            Assert.True(boxes.All(x => x.TextColor == Color.Black));
        }

        [Fact]
        public async Task DeviceTurnsOnlyWhileTheCalculatorShows()
        {
            var navigation = Start();
            var device = CrossDeviceOrientation.Current;
            // Before the calculator opens, a turn to landscape is refused and the device stays
            // portrait.
            device.Turn(DeviceOrientations.Landscape);
            Assert.Equal(DeviceOrientations.Portrait, device.CurrentOrientation);

            OpenFromBrowsePage(navigation);
            device.Turn(DeviceOrientations.Landscape);
            Assert.Equal(DeviceOrientations.Landscape, device.CurrentOrientation);

            // Leaving the calculator turns the device back to portrait and locks it there again.
            await navigation.PopAsync();
            Assert.Equal(DeviceOrientations.Portrait, device.CurrentOrientation);
            device.Turn(DeviceOrientations.Landscape);
            Assert.Equal(DeviceOrientations.Portrait, device.CurrentOrientation);
        }

        [Fact]
        public void EachFormulaRecomputesOneValueFromTheOtherThree()
        {
            // The view model is built directly, with no page. Its defaults for this camera are 25,
            // 50, 1920 and 38.4.
            var viewModel = new LensCalculatorViewModel(null, new L_VIT_2500());
            Assert.Equal((25f, 50f, 1920), (viewModel.FocalLength, viewModel.Distance, viewModel.Pixel));
            Assert.Equal(38.4f, viewModel.Size, 4);

            viewModel.Distance = 100;
            // Each Update method solves for its own value from the other three. Doubling the
            // distance to 100 doubles the focal length to 50.
            viewModel.UpdateFocalLength();
            Assert.Equal(50f, viewModel.FocalLength, 4);

            viewModel.FocalLength = 25;
            viewModel.UpdatePixel();
            // Halving the focal length to 25 halves the pixels to 960.
            Assert.Equal(960, viewModel.Pixel);

            viewModel.Pixel = 1920;
            viewModel.UpdateDistance();
            Assert.Equal(50f, viewModel.Distance, 4);

            viewModel.Distance = 25;
            viewModel.UpdateSize();
            // Distance 25 with focal length 25 and pixel 1920 gives a size of 19.2, half the
            // default.
            Assert.Equal(19.2f, viewModel.Size, 4);
        }

        [Fact]
        public void SwitchedCameraClampsThePixelsToItsLargerSide()
        {
            var viewModel = new LensCalculatorViewModel(null, new L_VIT_2500());
            viewModel.Camera = new PromonU800();
            // The smaller camera caps the pixels at its 1280 maximum.
            Assert.Equal((1280, 1280), (viewModel.MaxSize, viewModel.Pixel));
            viewModel.Camera = new J_PRI();
            // Switching to a larger camera raises MaxSize to 2560, but the pixels stay at 1280.
            // The clamp only lowers the value.
            Assert.Equal((2560, 1280), (viewModel.MaxSize, viewModel.Pixel));
        }
    }
}
