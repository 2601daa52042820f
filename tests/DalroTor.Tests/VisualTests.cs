using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ValdaLor.AnalogClock;
using ValdaLor.MdiTabStrip;
using Xunit;

namespace DalroTor.Tests
{
    /// <summary>
    /// No Database collection: these tests use no database and may run in parallel with the other
    /// classes.
    /// </summary>
    public class VisualTests
    {
        [Fact]
        public void MdiTabStripAddsATabPerChildAndRemovesItWhenTheChildCloses()
        {
            using (var parent = new Form { IsMdiContainer = true })
            {
                var strip = new MdiTabStrip();
                parent.Controls.Add(strip);
                int countSeenOnRemove = -1;
                int added = 0;
                strip.MdiTabAdded += (s, e) => added++;
                // The count is taken inside the event. A value of 1 shows the tab has already left
                // Tabs when MdiTabRemoved fires.
                strip.MdiTabRemoved += (s, e) => countSeenOnRemove = strip.Tabs.Count;
                parent.Show();
                var first = new Form { MdiParent = parent, Text = "a" };
                var second = new Form { MdiParent = parent, Text = "b" };
                first.Show();
                second.Show();
                Application.DoEvents();
                Assert.Equal(2, added);
                Assert.Equal(2, strip.Tabs.Count);
                Assert.Same(second, strip.Tabs[1].Form);
                Assert.True(strip.Tabs[1].Checked);
                // The newest child is shown maximised and its tab checked.
                Assert.Equal(FormWindowState.Maximized, second.WindowState);

                first.Activate();
                Application.DoEvents();
                Assert.Equal(2, strip.Tabs.Count);
                Assert.True(strip.Tabs[0].Checked);

                first.Close();
                Application.DoEvents();
                Assert.Equal(1, countSeenOnRemove);
                Assert.Same(second, strip.Tabs[0].Form);
                Assert.Single(strip.Items);
            }
        }

        [Fact]
        public void FormResourcesAreEmbeddedSoAMissingKeyReadsNull()
        {
            var assembly = typeof(DalroTor.Properties.Resources).Assembly;
            foreach (string form in new[] { "DalroTor.MainForm", "DalroTor.About.UpdateForm" })
            {
                // ComponentResourceManager(typeof(Form)) looks up the same base name in the same assembly.
                Assert.Null(new ResourceManager(form, assembly).GetObject("$this.Icon"));
            }
        }

        [Fact]
        public void ClockHandsPointClockwiseFromTwelve()
        {
            // At 101 pixels the centre is pixel 50. Each sample point lies 12 pixels out from it:
            // (62,50) at three o'clock, (50,38) at twelve and (50,62) at six.
            using (var clock = new Clock { Size = new Size(101, 101), BackColor = Color.White })
            {
                foreach (ClockHand hand in new[] { clock.HourHand, clock.MinuteHand, clock.SecondHand })
                {
                    // An 8-pixel width makes every hand cover its sample pixel even after
                    // anti-aliasing.
                    hand.Width = 8f;
                }
                clock.HourHand.Color = Color.Blue;
                clock.MinuteHand.Color = Color.Lime;
                clock.SecondHand.Color = Color.Red;
                // 03:00:30 shows the hour hand at three, the minute hand at twelve, the second hand at six.
                DateTime utc = DateTime.UtcNow;
                // UtcNow is read once, so the offset sets the clock's time to 03:00:30 today. The
                // 30 seconds put the second hand at six.
                clock.UtcOffset = utc.Date.AddHours(3).AddSeconds(30) - utc;
                using (var bitmap = new Bitmap(101, 101))
                {
                    clock.DrawToBitmap(bitmap, new Rectangle(0, 0, 101, 101));
                    Assert.Equal(Color.Blue, Pure(bitmap.GetPixel(62, 50)));
                    Assert.Equal(Color.Lime, Pure(bitmap.GetPixel(50, 38)));
                    Assert.Equal(Color.Red, Pure(bitmap.GetPixel(50, 62)));
                }
            }
        }

        /// <summary>
        /// The pure colour a pixel is closest to, so that anti-aliased edges still compare.
        /// </summary>
        private static Color Pure(Color c)
        {
            return c.B > 200 && c.R < 80 && c.G < 80 ? Color.Blue
                : c.G > 200 && c.R < 80 && c.B < 80 ? Color.Lime
                : c.R > 200 && c.G < 80 && c.B < 80 ? Color.Red : c;
        }
    }
}
