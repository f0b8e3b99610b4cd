/*
 * Drives the camera details page through its controls and checks what it shows and stores. Tests
 * open a camera by name on a freshly started app, type into the size and frame-rate boxes, or pick
 * items in the option lists. They then read the camera back from the page's ItemDetailViewModel
 * and compare it with the labels and their colours. Other tests cover hidden one-entry lists, the
 * width-dependent config descriptions, favourites that survive a restart, and the XML data file
 * written when the page is left.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using NorlaLix.Models;
using NorlaLix.ViewModels;
using NorlaLix.Views;
using Xamarin.Forms;
using Xunit;

namespace NorlaLix.Tests
{
    public class DetailPageTests : AppTest
    {
        /// <summary>
        /// The camera is reached through the page's binding context, so the tests see exactly the
        /// object the bindings update.
        /// </summary>
        static BaseCamera Camera(ItemDetailPage page)
        {
            return ((ItemDetailViewModel)page.BindingContext).Camera;
        }

        static string Shown(ItemDetailPage page, string name)
        {
            return page.FindByName<Label>(name).Text;
        }

        /// <summary>
        /// Compares every limit label with the camera's current values through ToString. This
        /// catches a label that was not refreshed after a recomputation.
        /// </summary>
        static void AssertShowsLimits(ItemDetailPage page)
        {
            var camera = Camera(page);
            Assert.Equal(camera.MaxWidth.ToString(), Shown(page, "MaxWidthLabel"));
            Assert.Equal(camera.MaxHeight.ToString(), Shown(page, "MaxHeightLabel"));
            Assert.Equal(camera.MaxFramerate.ToString(), Shown(page, "MaxFramerateLabel"));
            Assert.Equal(camera.SequenceLengthFrames.ToString(), Shown(page, "SequenceLengthFramesLabel"));
        }

        [Theory]
        [InlineData("C - Series", "2048", "2048", "571", "7.1 seconds", "4068")]
        [InlineData("L-PRI", "1920", "1088", "3530", "14 seconds", "48897")]
        [InlineData("N-EM", "1920", "1400", "846", "5.8 seconds", "4876")]
        [InlineData("PROMON 501", "2048", "1088", "85", "3.0 hours", "919116")]
        public void OpenedCameraShowsItsLimitsAndRecordingLength(string name, string maxWidth, string maxHeight, string maxFramerate, string length, string frames)
        {
            // The expected strings are the page's defaults for each camera before anything is
            // typed. The frame-rate box starts at the maximum frame rate.
            var page = Open(Start(), name);

            Assert.Equal(name, page.Title);
            Assert.Equal(maxWidth, Shown(page, "MaxWidthLabel"));
            Assert.Equal(maxHeight, Shown(page, "MaxHeightLabel"));
            Assert.Equal(maxFramerate, Shown(page, "MaxFramerateLabel"));
            Assert.Equal(length, Shown(page, "SequenceLengthLabel"));
            Assert.Equal(frames, Shown(page, "SequenceLengthFramesLabel"));
            Assert.Equal(maxFramerate, page.FindByName<NumericTextBox>("FpsBox").Text);
        }

        [Fact]
        public void TypedSizeRecomputesTheLimitsAndColoursThem()
        {
            var page = Open(Start(), "C - Series");
            var widthBox = page.FindByName<NumericTextBox>("WidthBox");
            var maxWidth = page.FindByName<Label>("MaxWidthLabel");
            var length = Shown(page, "SequenceLengthLabel");

            // Narrowing the C - Series from its default 2048 to 1000 raises the reachable frame
            // rate above the default 571 and changes the recording length.
            widthBox.Text = "1000";
            Assert.Equal(1000, Camera(page).Width);
            Assert.True(Camera(page).MaxFramerate > 571);
            Assert.NotEqual(length, Shown(page, "SequenceLengthLabel"));
            AssertShowsLimits(page);
            // With a width of 1000 the maximum width is not exceeded, so its label stays black.
            Assert.Equal(Color.Black, maxWidth.TextColor);

            // Raising the frame rate to 2000 pushes both limits below the values typed, so both
            // labels turn red.
            page.FindByName<NumericTextBox>("FpsBox").Text = "2000";
            Assert.Equal(2000, Camera(page).Fps);
            Assert.True(Camera(page).MaxWidth < 1000);
            Assert.True(Camera(page).MaxFramerate < 2000);
            Assert.Equal(Color.Red, maxWidth.TextColor);
            Assert.Equal(Color.Red, page.FindByName<Label>("MaxFramerateLabel").TextColor);
            AssertShowsLimits(page);

            // An emptied box cannot write into the camera's whole number, so its limit is
            // coloured again at the next recomputation.
            widthBox.Text = "";
            Assert.Null(widthBox.NumericValue);
            Assert.Equal(1000, Camera(page).Width);
            // Typing 1900 triggers the recomputation. The empty width box has a null value, and
            // that is coloured black.
            page.FindByName<NumericTextBox>("FpsBox").Text = "1900";
            Assert.Equal(Color.Black, maxWidth.TextColor);
        }

        /// <summary>
        /// Each row names a camera, the list on its page and the camera property that the list's
        /// selection is bound to.
        /// </summary>
        [Theory]
        [InlineData("J-PRI", "ConfigList", "Config")]
        [InlineData("L-PRI", "SpeedGradeList", "Speedgrade")]
        [InlineData("M-PRI", "SpeedGradeList", "Speedgrade")]
        [InlineData("C - Series", "MemoryList", "Memory")]
        [InlineData("S - Series", "BitModeList", "Bitmode")]
        [InlineData("Q-MIZE HD", "ActiveResList", "ActiveRes")]
        [InlineData("S-MIZE HD", "ActiveResList", "ActiveRes")]
        [InlineData("PROMON 2000", "InterfaceSpeedList", "InterfaceSpeed")]
        public void PickedOptionRecomputesTheLimitsAndLength(string name, string listName, string property)
        {
            var page = Open(Start(), name);
            var camera = Camera(page);
            var list = page.FindByName<CollectionView>(listName);
            Assert.True(list.IsVisible);
            // The property is read by reflection, because each row names a different one.
            // Assert.Same requires the selected item to be the camera's own instance.
            Assert.Same(camera.GetType().GetProperty(property).GetValue(camera), list.SelectedItem);
            var before = (camera.MaxWidth, camera.MaxHeight, camera.MaxFramerate, camera.SequenceLengthFrames);

            // Any entry other than the current one is picked, so the change is real.
            var option = list.ItemsSource.Cast<object>().First(x => x != list.SelectedItem);
            list.SelectedItem = option;

            Assert.Same(option, camera.GetType().GetProperty(property).GetValue(camera));
            // The four limits are compared as one value tuple. At least one of them has to move
            // for the assertion to pass.
            Assert.NotEqual(before, (camera.MaxWidth, camera.MaxHeight, camera.MaxFramerate, camera.SequenceLengthFrames));
            AssertShowsLimits(page);
        }

        [Fact]
        public async Task ListsWithOneEntryAreHiddenAndComingBackSelectsTheCurrentValues()
        {
            var navigation = Start();
            var page = Open(navigation, "C - Series");
            // On the C - Series the config, bit-mode and active-resolution lists are hidden, while
            // its memory list is shown.
            Assert.False(page.FindByName<CollectionView>("ConfigList").IsVisible);
            Assert.False(page.FindByName<CollectionView>("BitModeList").IsVisible);
            Assert.False(page.FindByName<CollectionView>("ActiveResList").IsVisible);
            Assert.True(page.FindByName<CollectionView>("MemoryList").IsVisible);
            await navigation.PopAsync();

            page = Open(navigation, "L-PRI");
            var speedGrades = page.FindByName<CollectionView>("SpeedGradeList");
            // Clearing the selection in the list does not clear the camera's speed grade.
            speedGrades.SelectedItem = null;
            Assert.NotNull(Camera(page).Speedgrade);
            // A round trip to the lens calculator and back makes the list select the camera's
            // current speed grade again.
            page.FindByName<Button>("LensCalculatorButton").SendClicked();
            await navigation.PopAsync();
            Assert.Same(Camera(page).Speedgrade, speedGrades.SelectedItem);
        }

        [Fact]
        public void ConfigDescriptionsShowOnlyOnAPageWiderThan500()
        {
            var page = Open(Start(), "J-PRI");
            // The template is instantiated by hand. The last label inside the frame's StackLayout
            // is the config description.
            var item = (Frame)page.FindByName<CollectionView>("ConfigList").ItemTemplate.CreateContent();
            var description = ((StackLayout)item.Content).Children.OfType<Label>().Last();

            Assert.False(description.IsVisible);
            // Laying the page out 640 wide is what makes the description visible. It is hidden at
            // the default size.
            page.Layout(new Rectangle(0, 0, 640, 360));
            Assert.True(description.IsVisible);
        }

        [Fact]
        public void PickedAspectRatioFitsTheSizeAndLeavesNoSelection()
        {
            var page = Open(Start(), "C - Series");
            var ratios = page.FindByName<CollectionView>("AspectRatioListView");

            // Choosing 16:9 changes the camera's width and height to that ratio, checked to two
            // decimals below.
            ratios.SelectedItem = Camera(page).AspectRatios.Single(x => x.Name == "16:9");

            // The list's selection is reset to null after the pick.
            Assert.Null(ratios.SelectedItem);
            Assert.Equal(16f / 9f, (float)Camera(page).Width / Camera(page).Height, 2);
            AssertShowsLimits(page);
        }

        [Fact]
        public async Task FavoriteButtonAddsAndRemovesTheCameraAcrossARestart()
        {
            var navigation = Start();
            // Clicking the favourite button on L-PRI adds it to the first group of the browse
            // page, whose title then counts one item.
            Open(navigation, "L-PRI").FindByName<Button>("FavoritButton").SendClicked();
            await navigation.PopAsync();
            Assert.Equal("Favorites (1)", Groups(navigation)[0].TitleWithItemCount);
            Assert.Equal("L-PRI", Groups(navigation)[0].Single().Name);

            // A second Start stands for a restart, and the favourite is expected to have been
            // kept.
            navigation = Start();
            Assert.Equal("L-PRI", Groups(navigation)[0].Single().Name);
            var page = Open(navigation, "L-PRI");
            Assert.True(Camera(page).Favorit);
            // Clicking again removes it. The group title drops to zero while the details page is
            // still open.
            page.FindByName<Button>("FavoritButton").SendClicked();
            Assert.Equal("Favorites (0)", Groups(navigation)[0].TitleWithItemCount);
        }

        [Fact]
        public async Task LeavingThePageWritesEveryCamerasSettings()
        {
            var navigation = Start();
            Open(navigation, "C - Series").FindByName<NumericTextBox>("WidthBox").Text = "1000";
            await navigation.PopAsync();

            // The data file is read back with XmlSerializer into a Matrix, the same type the app
            // is expected to write.
            Matrix matrix;
            using (var file = File.OpenRead(Path.Combine(DataFolder, Constants.ApplicationDataFilename)))
            {
                matrix = (Matrix)new XmlSerializer(typeof(Matrix)).Deserialize(file);
            }
            // All 21 cameras are written, not only the edited one.
            Assert.Equal(21, matrix.Cameras.Count);
            var settings = matrix.Cameras.Single(x => x.Name == "C - Series");
            // Only the width was typed, so the other C - Series fields keep their defaults.
            Assert.Equal((1000, 2048, 571, 10.4f), (settings.Width, settings.Height, settings.Fps, settings.Memory));
            // The J-PRI and PROMON 2000 options are checked too, although they were never opened
            // here.
            Assert.Equal("3", matrix.Cameras.Single(x => x.Name == "J-PRI").Config);
            Assert.Equal("10 Gb/s", matrix.Cameras.Single(x => x.Name == "PROMON 2000").InterfaceSpeed);
        }
    }
}
