/*
 * Drives the started app through its browse page. The tests check the example's console listing,
 * collapsing and expanding groups with a header's tap or button, and reading a favourites string
 * from saved application properties. The persistence tests call Start twice, so the second app
 * reads what the first one wrote to the test's data folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace NorlaLix.Tests
{
    public class BrowseTests : AppTest
    {
        static StackLayout Header(ListView list, int group)
        {
            // A group's header is a ViewCell whose view is a StackLayout holding the tap
            // recognizer and the button.
            return (StackLayout)((ViewCell)((ITemplatedItemsView<Cell>)list).TemplatedItems.GetGroup(group).HeaderContent).View;
        }

        [Fact]
        public void ExampleListsTheCamerasInThreeGroups()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Example.Program.Main();
            // Console output goes back to standard output, so later writes don't land in the
            // discarded writer.
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });

            var lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "Favorites (0)", "Self-contained (13)", "Long-time recording (8)" }, lines.Where(x => !x.StartsWith(" ")));
            var cameras = lines.Where(x => x.StartsWith(" ")).Select(x => x.Trim()).ToArray();
            Assert.Equal(21, cameras.Length);
            Assert.Equal("L-VIT 2500: 1920 x 1080 @ 2500", cameras[0]);
            Assert.Equal("Micro-G1: 1920 x 1080 @ 200", cameras[12]);
            Assert.Equal("PROMON 2000: 1920 x 1080 @ 1000", cameras[13]);
            Assert.Equal(new[] { "PROMON 501", "H-EM" }, cameras.Where(x => x.EndsWith("2048 x 1088 @ 85") && !x.StartsWith("PROMON 500")).Select(x => x.Split(':')[0]));
        }

        [Fact]
        public void TappedHeaderCollapsesAndExpandsItsGroupAndTheStateSurvivesARestart()
        {
            var navigation = Start();
            var list = BrowseList(navigation);

            var header = Header(list, 1);
            ((TapGestureRecognizer)header.GestureRecognizers[0]).SendTapped(header);
            Assert.Empty(Groups(navigation)[1]);
            // A collapsed group shows no cameras, yet its title still counts all 13.
            Assert.Equal("Self-contained (13)", Groups(navigation)[1].TitleWithItemCount);

            header = Header(list, 2);
            header.Children.OfType<Button>().Single().SendClicked();
            Assert.Empty(Groups(navigation)[2]);
            header = Header(list, 2);
            header.Children.OfType<Button>().Single().SendClicked();
            Assert.Equal(8, Groups(navigation)[2].Count);

            // Opening a camera makes the browse page disappear, which stores the groups' state.
            Open(navigation, "PROMON 500");
            navigation = Start();
            // Favourites stay empty, group 1 stays collapsed from the tap, and group 2 is open
            // again after its second click.
            Assert.Equal(new[] { 0, 0, 8 }, Groups(navigation).Select(x => x.Count));
            Assert.Equal("Self-contained (13)", Groups(navigation)[1].TitleWithItemCount);
        }

        [Fact]
        public async Task FavoritesStringSkipsEmptyEntriesAndUnknownNames()
        {
            Start();
            Application.Current.Properties["FavoritesList"] = "L-PRI;;No such camera;PROMON 500;";
            // Writes the properties file, which the next Start reads back.
            await Application.Current.SavePropertiesAsync();

            var groups = Groups(Start());
            // Empty entries and the unknown name are dropped, and the rest keep their order.
            Assert.Equal(new[] { "L-PRI", "PROMON 500" }, groups[0].Select(x => x.Name));
            Assert.Equal("Favorites (2)", groups[0].TitleWithItemCount);
            Assert.True(groups[0].All(x => x.Favorit));
        }
    }
}
