/*
 * Checks the value converters and the NumericTextBox on their own, without opening a page. Each
 * test builds a converter or box, feeds it values and compares what comes back: formatted text,
 * colours, reversed or untouched lists, an image stream, and the clamped value and text of the
 * box.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorlaLix.Converter;
using NorlaLix.Models;
using Xamarin.Forms;
using Xunit;

namespace NorlaLix.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Each row pins a unit and a precision. For example 90 seconds is 1.5 minutes, and 100000
        /// seconds (about 1.157 days) rounds to "1.2 days". Values under ten keep one decimal
        /// ("5.0") and values of ten or more keep none ("30", "10 days"). The value below one shows
        /// two decimals ("0.25").
        /// </summary>
        [Theory]
        [InlineData(0.25f, "0.25 seconds")]
        [InlineData(5f, "5.0 seconds")]
        [InlineData(30f, "30 seconds")]
        [InlineData(90f, "1.5 minutes")]
        [InlineData(900f, "15 minutes")]
        [InlineData(5400f, "1.5 hours")]
        [InlineData(36000f, "10 hours")]
        [InlineData(100000f, "1.2 days")]
        [InlineData(900000f, "10 days")]
        public void SequenceLengthTakesTheLargestUnitAndFewerDecimalsFromTen(float seconds, string text)
        {
            Assert.Equal(text, new SequenceLengthConverter().Convert(seconds, typeof(string), null, null));
        }

        [Fact]
        public void InvalidToColorIsRedOnlyWhenTheBoxIsOverTheLimit()
        {
            var converter = new InvalidToColorConverter();
            // The box is handed to the converter as its parameter, while 2048 is passed as the
            // value it is measured against.
            var box = new NumericTextBox();

            // 2049.9 is over the 2048 limit, so red is expected. Exactly 2048 counts as within the
            // limit and gives black.
            box.NumericValue = 2049.9m;
            Assert.Equal(Color.Red, converter.Convert(2048, typeof(Color), box, null));
            box.NumericValue = 2048m;
            Assert.Equal(Color.Black, converter.Convert(2048, typeof(Color), box, null));
            box.NumericValue = null;
            Assert.Equal(Color.Black, converter.Convert(2048, typeof(Color), box, null));
            // Both an empty box and a missing parameter fall back to black rather than red.
            Assert.Equal(Color.Black, converter.Convert(2048, typeof(Color), null, null));
        }

        [Fact]
        public void ReverseEnumerableReversesOnlyOptionListsOfSeveralItems()
        {
            var converter = new ReverseEnumerableConverter();
            var speeds = Constants.PROMON_2000_INTERFACESPEED;
            // Lists of several options come back reversed. Assert.Equal compares the reversed
            // sequence item by item.
            Assert.Equal(speeds.AsEnumerable().Reverse(), (IEnumerable<InterfaceSpeedItem>)converter.Convert(speeds, null, null, null));
            var configs = Constants.J_PRI_CONFIGS;
            Assert.Equal(configs.AsEnumerable().Reverse(), (IEnumerable<ConfigItem>)converter.Convert(configs, null, null, null));

            var single = new List<BitModeItem>() { new BitModeItem(0, 8) };
            // Assert.Same expects the very same instance back, not a reversed copy.
            Assert.Same(single, converter.Convert(single, null, null, null));
            Assert.Same(Constants.HIGHSPEED_MEMORY, converter.Convert(Constants.HIGHSPEED_MEMORY, null, null, null));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task AddRemoveImageLoadsAnEmbeddedBookmark(bool favorite)
        {
            // Both the favourite and the non-favourite state must yield a StreamImageSource whose
            // stream actually opens.
            var image = (StreamImageSource)new AddRemoveImageConverter().Convert(favorite, typeof(ImageSource), null, null);
            using (Stream stream = await image.Stream(CancellationToken.None))
            {
                Assert.NotNull(stream);
            }
        }

        [Fact]
        public void NumericTextBoxFollowsItsTextWithinItsBounds()
        {
            var box = new NumericTextBox() { Minimum = 1, Maximum = 100 };

            box.Text = "12.5";
            Assert.Equal(12.5m, box.NumericValue);
            // A trailing decimal point keeps its text, so typing can continue past it, while the
            // value is already read as 12.
            box.Text = "12.";
            Assert.Equal(12m, box.NumericValue);
            Assert.Equal("12.", box.Text);

            // Above Maximum, both the value and the text are rewritten to the bound.
            box.Text = "150";
            Assert.Equal(100m, box.NumericValue);
            Assert.Equal("100", box.Text);
            // Below Minimum, the value is raised to the bound. The text is not checked here.
            box.Text = "0";
            Assert.Equal(1m, box.NumericValue);

            // An empty text gives a null value rather than zero. Setting the value writes the text
            // back, shown as 42.
            box.Text = "";
            Assert.Null(box.NumericValue);
            box.NumericValue = 42;
            Assert.Equal("42", box.Text);
        }
    }
}
