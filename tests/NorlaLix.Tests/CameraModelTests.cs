/*
 * Checks the camera models on their own, without starting the app. The tests cover the limits each
 * model derives from its size and frame rate, whether settings are flagged invalid and recover,
 * and how configs, speed grades and presets move the size. They also cover recording length and
 * its zero cases, SetRatio, and the table parser. Each test builds cameras with new and sets
 * properties one at a time, so each assertion sees the settings made so far. Limits groups
 * MaxWidth, MaxHeight and MaxFramerate so one assertion checks all three.
 */
using System.Linq;
using NorlaLix.Models;
using Xunit;

namespace NorlaLix.Tests
{
    public class CameraModelTests
    {
        static (int, int, int) Limits(BaseCamera camera)
        {
            return (camera.MaxWidth, camera.MaxHeight, camera.MaxFramerate);
        }

        [Fact]
        public void KernelFormulasOfTheCAndQSeries()
        {
            var c = new C_Series();
            c.Width = 1000;
            c.Height = 1000;
            // 25 kernels: 1 / (A + 1000 / 1.2766 * (B + 25 C)) = 2175.6 fps.
            Assert.Equal((2048, 2048, 2175), Limits(c));
            Assert.Equal(17012, c.SequenceLengthFrames);

            var q = new Q_Series();
            q.Width = 1000;
            q.Height = 1000;
            // 33 kernels: 1 / (A + 1000 * (B + 33 C)) = 1349.0 fps.
            Assert.Equal((1696, 1710, 1348), Limits(q));
            Assert.Equal(10084, q.SequenceLengthFrames);

            q.Fps = 5000;
            // At 5000 fps both allowed sides fall below the current 1000 x 1000, so the settings
            // are flagged invalid.
            Assert.True(q.MaxWidth < 1000 && q.MaxHeight < 1000);
            Assert.True(q.InvalidSettings);
        }

        [Fact]
        public void LineTimingOfTheSSeriesReadsWholeKernels()
        {
            var camera = new S_Series();
            Assert.Equal((1280, 1024, 505), Limits(camera));

            // Width 1000 is read as 1008: 1 / (A + 1025 * (B + 1008 C)) = 629.6 fps.
            camera.Width = 1000;
            Assert.Equal(629, camera.MaxFramerate);
            Assert.Equal(8253, camera.SequenceLengthFrames);
            // The sequence length is that of the rounded width 1008, not of the 1000 that was set.
            Assert.Equal(camera.CalculateLengthFrames(1008), camera.SequenceLengthFrames);

            camera.Fps = 2000;
            Assert.Equal((192, 319), (camera.MaxWidth, camera.MaxHeight));
            // Even when the frame rate shrinks it, the maximum width stays a multiple of the
            // kernel.
            Assert.Equal(0, camera.MaxWidth % Constants.S_SERIES_KERNEL);
        }

        [Fact]
        public void ChosenConfigOrSpeedGradeClampsTheSize()
        {
            var jpri = new J_PRI();
            jpri.Config = jpri.Configs[0];
            // Choosing the first config sets the size as well as the limits.
            Assert.Equal((1500, 1152), (jpri.Width, jpri.Height));
            Assert.Equal((1500, 1152, 2500), Limits(jpri));
            // Width 1500 is stored as the next multiple of the 432 kernel, 1728.
            Assert.Equal(52541, jpri.SequenceLengthFrames);

            var lpri = new L_PRI();
            lpri.Speedgrade = lpri.Speedgrades[0];
            Assert.Equal((1920, 288, 3582), Limits(lpri));
            // The first speed grade caps the height at 288, the current height ends at that cap,
            // and the settings stay valid.
            Assert.Equal(288, lpri.Height);
            Assert.False(lpri.InvalidSettings);

            var mpri = new M_PRI();
            mpri.Speedgrade = mpri.Speedgrades[0];
            Assert.Equal((1280, 208, 3888), Limits(mpri));
            Assert.Equal(208, mpri.Height);

            mpri.Speedgrade = null;
            // Clearing the speed grade falls back to the first one rather than leaving it null.
            Assert.Same(mpri.Speedgrades[0], mpri.Speedgrade);
        }

        [Fact]
        public void HeightTablesStepByTwoOrFourRows()
        {
            var lvit1000 = new L_VIT_1000();
            lvit1000.Height = 10;
            Assert.Equal(87565, lvit1000.MaxFramerate);
            lvit1000.Fps = 50000;
            Assert.Equal(18, lvit1000.MaxHeight);
            // A frame rate above the table's first entry allows no height, and the camera recovers.
            lvit1000.Fps = 150000;
            Assert.Equal(0, lvit1000.MaxHeight);
            Assert.True(lvit1000.InvalidSettings);
            lvit1000.Fps = 500;
            // Dropping to 500 fps restores the full height of 1080 and clears the invalid flag.
            Assert.Equal(1080, lvit1000.MaxHeight);
            Assert.False(lvit1000.InvalidSettings);

            var vit41 = new Series4_1();
            vit41.Height = 9;
            Assert.Equal(87565, vit41.MaxFramerate);

            var lvit2500 = new L_VIT_2500();
            lvit2500.Height = 8;
            Assert.Equal(148900, lvit2500.MaxFramerate);
            lvit2500.Fps = 100000;
            Assert.Equal(16, lvit2500.MaxHeight);

            var mvit = new M_VIT();
            mvit.Height = 5;
            Assert.Equal(178567, mvit.MaxFramerate);
            mvit.Height = 100000;
            Assert.Equal(3716, mvit.MaxFramerate);
        }

        [Fact]
        public void WidthAndHeightTablesOfTheNEmAndTheStreamingCameras()
        {
            // ParseLUT gives a table indexed by width, then by height, to a frame rate, as the
            // lookups below use it.
            var lut = Parser.ParseLUT("Promon501.lut");
            var camera = new Promon501();
            camera.Width = 1000;
            camera.Height = 500;
            // Width 1000 falls into the row of the next wider width, 1056.
            Assert.Equal(lut[1056][500], camera.MaxFramerate);

            camera.Fps = 300;
            // The expected maximum width is the widest table row whose entry at height 500 still
            // allows 300 fps. The maximum height is found the same way along the 1056 row.
            Assert.Equal(lut.Where(x => x.Value[500] >= 300).Max(x => x.Key), camera.MaxWidth);
            Assert.Equal(lut[1056].Where(x => x.Value >= 300).Max(x => x.Key), camera.MaxHeight);

            camera.Height = 501;
            Assert.Equal((0, 0), (camera.MaxWidth, camera.MaxFramerate));

            var nemLut = Parser.ParseLUT("N-EM.lut", true);
            var nem = new N_EM();
            // The N-EM starts at 846 fps, the same value its table holds at width 1920 and height
            // 1400.
            Assert.Equal(846, nem.Fps);
            nem.Width = 100;
            // Width 100 reads the 160 row of the table.
            Assert.Equal(nemLut[160][1400], nem.MaxFramerate);
            nem.Width = 2000;
            Assert.Equal(0, nem.MaxFramerate);
        }

        [Fact]
        public void Promon2000ReadsTheTableOfItsBitModeAndInterfaceSpeed()
        {
            var camera = new Promon2000();
            Assert.Equal(1000, camera.MaxFramerate);
            var frames = camera.CalculateLengthFrames(camera.Width);
            // With its default settings the sequence holds twice the frames computed for its
            // width. After the switches below, it holds exactly that count.
            Assert.Equal(frames * 2, camera.SequenceLengthFrames);

            camera.InterfaceSpeed = camera.InterfaceSpeeds[0];
            // The first interface speed selects the 8b_1Gb table and drops the limit from 1000 to
            // 100 fps.
            Assert.Equal(Parser.ParseLUT("Promon2000_8b_1Gb.lut", true)[1952][1080], camera.MaxFramerate);
            Assert.Equal(100, camera.MaxFramerate);

            camera.Bitmode = camera.Bitmodes[1];
            Assert.Equal(Parser.ParseLUT("Promon2000_12b_1Gb.lut", true)[1952][1080], camera.MaxFramerate);
            Assert.Equal(66, camera.MaxFramerate);
            Assert.Equal(camera.CalculateLengthFrames(camera.Width), camera.SequenceLengthFrames);
        }

        [Fact]
        public void PresetsSetSizeAndFrameRateLimit()
        {
            var qhd = new Q_HD();
            // The last preset sets the size to 672 x 372, while the limits stay at the full 1920 x
            // 1080.
            qhd.ActiveRes = qhd.Resolutions.Last();
            Assert.Equal((672, 372), (qhd.Width, qhd.Height));
            Assert.Equal((1920, 1080, 5234), Limits(qhd));

            var shd = new S_HD();
            Assert.Equal((1008, 562), (shd.Width, shd.Height));
            shd.ActiveRes = shd.Resolutions[2];
            Assert.Equal((624, 468), (shd.Width, shd.Height));
            Assert.Equal((1280, 720, 2038), Limits(shd));
        }

        [Fact]
        public void RecordingLengthAndItsZeroGuards()
        {
            var camera = new C_Series();
            camera.Memory = new MemoryItem(1f);
            camera.Height = 1000;
            camera.Fps = 1000;
            // 8.192e9 bits in frames of 1000 x 1000 x 8 bits.
            Assert.Equal(1024, camera.CalculateLengthFrames(1000));
            // 1024 frames at 1000 fps last 1.024 s.
            Assert.Equal(1.024f, camera.CalculateLength(1000));

            // Width 0, frame rate 0 and height 0 each give 1 instead of a length computed from a
            // zero.
            Assert.Equal(1, camera.CalculateLengthFrames(0));
            camera.Fps = 0;
            Assert.Equal(1f, camera.CalculateLength(1000));
            camera.Height = 0;
            Assert.Equal(1, camera.CalculateLengthFrames(1000));
        }

        [Fact]
        public void SetRatioFitsTheLargestSizeWithinTheLimits()
        {
            var c = new C_Series();
            c.SetRatio(16f / 9f);
            // The full width of 2048 at 16:9 needs 2048 * 9 / 16 = 1152 rows, which fits within
            // the 2048 height.
            Assert.Equal((2048, 1152), (c.Width, c.Height));

            // The frame rate limits the height, so the size steps down until it fits.
            var s = new S_Series();
            s.Fps = 2000;
            s.SetRatio(4f / 3f);
            // 624 x 468 is 4:3, since 624 * 3 / 4 = 468.
            Assert.Equal((624, 468), (s.Width, s.Height));
            Assert.False(s.InvalidSettings);

            // Heights stay on the camera's step.
            var promon = new Promon502();
            promon.SetRatio(1f);
            Assert.Equal((1088, 1088), (promon.Width, promon.Height));
            Assert.Equal(0, promon.Height % promon.IncY);
        }

        [Fact]
        public void ParserReadsSixteenAndThirtyTwoBitTables()
        {
            var lut = Parser.ParseLUT("Promon502.lut");
            Assert.Equal(23, lut.Count);
            Assert.Equal(new[] { 648, 712 }, lut.Keys.Take(2));
            Assert.Equal(2040, lut.Keys.Last());
            // 153 heights from 480 in steps of 4 end at 480 + 152 * 4 = 1088.
            Assert.Equal(Enumerable.Range(0, 153).Select(x => 480 + x * 4), lut[2040].Keys);
            Assert.Equal(169, lut[2040][1088]);

            var wide = Parser.ParseLUT("N-EM.lut", true);
            Assert.Equal(31, wide.Count);
            Assert.Equal(1397, wide[1920].Count);
            Assert.Equal(846, wide[1920][1400]);
            // 100000 is more than a 16-bit entry can hold (65535), so this entry needs the wide
            // form.
            Assert.Equal(100000, wide[32][4]);
        }
    }
}
