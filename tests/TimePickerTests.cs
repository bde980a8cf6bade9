using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ElviRen;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives the picker as its host does: the size is set after creating it, and mouse clicks go
    /// to its own panels, so the handlers that InitializeComponent wires are the ones that run.
    /// </summary>
    public class TimePickerTests
    {
        private static readonly MethodInfo OnMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly TimePicker picker = new TimePicker();
        private int timeChanged;
        private int finished;

        public TimePickerTests()
        {
            this.picker.Size = new Size(300, 300);
            this.picker.Time = new DateTime(2026, 12, 14, 15, 20, 30);
            this.picker.TimeChanged += (sender, e) => this.timeChanged++;
            this.picker.Finished += (sender, e) => this.finished++;
        }

        private void Click(string panel, float x, float y)
        {
            OnMouseClick.Invoke(this.picker.Controls[panel], new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(x), (int)Math.Round(y), 0) });
        }

        /// <summary>
        /// Clicks the face at a clockwise angle from 12 o'clock: the hour h is at h x 30 degrees,
        /// the minute m at m x 6 degrees, each 109 px from the centre of the 300 x 300 panel.
        /// </summary>
        private void ClickFace(int degrees)
        {
            double radians = degrees * Math.PI / 180;
            this.Click("panClock", (float)(150 + 109 * Math.Sin(radians)), (float)(150 - 109 * Math.Cos(radians)));
        }

        [Fact]
        public void SettingTimeRaisesTimeChangedOnlyWhenItChanges()
        {
            this.picker.Time = new DateTime(2026, 12, 14, 8, 5, 0);
            this.picker.Time = new DateTime(2026, 12, 14, 8, 5, 0);

            Assert.Equal(1, this.timeChanged);
        }

        [Fact]
        public void ClickingAnHourKeepsTheHalfOfTheDayAndTurnsTheFaceToMinutes()
        {
            this.ClickFace(5 * 30);
            Assert.Equal(new DateTime(2026, 12, 14, 17, 20, 30), this.picker.Time);

            this.ClickFace(45 * 6);
            Assert.Equal(new DateTime(2026, 12, 14, 17, 45, 30), this.picker.Time);

            this.picker.ResetStatus();
            this.picker.Time = new DateTime(2026, 12, 14, 9, 20, 30);
            this.ClickFace(0);
            Assert.Equal(new DateTime(2026, 12, 14, 0, 20, 30), this.picker.Time);
        }

        [Fact]
        public void ClickingAMinuteSetsItAndRaisesFinishedEvenWhenUnchanged()
        {
            this.ClickFace(5 * 30);
            this.ClickFace(40 * 6);
            Assert.Equal(new DateTime(2026, 12, 14, 17, 40, 30), this.picker.Time);
            Assert.Equal(1, this.finished);

            this.timeChanged = 0;
            this.ClickFace(40 * 6);
            Assert.Equal(2, this.finished);
            Assert.Equal(0, this.timeChanged);

            // The dots of minutes 41 and 59 lie inside the large targets of 40 and 0.
            this.ClickFace(41 * 6);
            Assert.Equal(41, this.picker.Time.Minute);
            this.ClickFace(59 * 6);
            Assert.Equal(59, this.picker.Time.Minute);
        }

        [Fact]
        public void AmAndPmMoveTheTimeOnlyFromTheOtherHalfOfTheDay()
        {
            Control foot = this.picker.Controls["panFoot"];

            this.Click("panFoot", 60, 22);
            Assert.Equal(new DateTime(2026, 12, 14, 3, 20, 30), this.picker.Time);

            this.Click("panFoot", 60, 22);
            Assert.Equal(1, this.timeChanged);

            this.Click("panFoot", foot.Width - 60, 22);
            Assert.Equal(new DateTime(2026, 12, 14, 15, 20, 30), this.picker.Time);
        }

        [Fact]
        public void TheHeaderAndResetStatusTurnTheFace()
        {
            Control head = this.picker.Controls["panHead"];
            this.picker.Time = new DateTime(2026, 12, 14, 10, 20, 30);

            // On the minute face, 3 o'clock is minute 15; on the hour face it is hour 3.
            this.Click("panHead", head.Width / 2 + 5, head.Height / 2);
            this.ClickFace(90);
            Assert.Equal(new DateTime(2026, 12, 14, 10, 15, 30), this.picker.Time);

            this.Click("panHead", head.Width / 2 - 5, head.Height / 2);
            this.ClickFace(90);
            Assert.Equal(new DateTime(2026, 12, 14, 3, 15, 30), this.picker.Time);

            this.picker.ResetStatus();
            this.ClickFace(8 * 30);
            Assert.Equal(new DateTime(2026, 12, 14, 8, 15, 30), this.picker.Time);
            Assert.Equal(1, this.finished);
        }

        [Fact]
        public void ResizingMakesTheHeightHeadPlusFootPlusWidth()
        {
            this.picker.Width = 250;

            Assert.Equal(this.picker.Controls["panHead"].Height + this.picker.Controls["panFoot"].Height + 250, this.picker.Height);
        }
    }
}
