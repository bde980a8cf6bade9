/*
 * Draws and drives a clock-face time picker built from three cached bitmaps: a header with hour,
 * minute and AM/PM, a round face showing either twelve hour targets or sixty minute targets, and a
 * footer with AM and PM buttons. Assigning Time goes through DoTimeChanged, which redraws every
 * bitmap, repaints and raises TimeChanged. Paint handlers only copy the bitmaps, while click
 * handlers hit-test rectangles saved by the layout and drawing methods and then switch
 * m_ClockState or assign Time. A full pick is an hour click, then a minute click, which raises
 * Finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElviRen
{
    public class TimePicker : UserControl
    {

        /// <summary>
        /// Chooses which face panClock_Paint shows and which header part DrawHeadArea draws in
        /// white.
        /// </summary>
        private enum ClockState
        {
            /// <summary>
            /// 00-11
            /// </summary>
            csHour,
            /// <summary>
            /// 00-15-30-45
            /// </summary>
            csMinute
        }
        /// <summary>
        /// Backing value read by every drawing method. Assign it through Time so the bitmaps are
        /// redrawn and TimeChanged is raised.
        /// </summary>
        private DateTime m_Time;
        /// <summary>
        /// Hit areas that DrawHeadArea saves for panHead_MouseClick. The minute box starts at the
        /// hour box's right edge.
        /// </summary>
        private RectangleF m_RectHour;
        private RectangleF m_RectMinute;
        /// <summary>
        /// Starts as csHour, the enum's first member, so the hour face shows first.
        /// </summary>
        private ClockState m_ClockState;
        /// <summary>
        /// Centre and radius are written by both Build methods with the same formulas, so both
        /// faces share one geometry.
        /// </summary>
        private PointF m_ClockCenter;
        private float m_ClockRadius = 0;
        /// <summary>
        /// The AM and PM circles that DrawAmPm saves for panFoot_MouseClick.
        /// </summary>
        private RectangleF m_RectAm;
        private RectangleF m_RectPm;
        /// <summary>
        /// Cached images. Each drawing method disposes the old one before making a new one sized to
        /// its panel.
        /// </summary>
        private Bitmap m_BmpHead;
        private Bitmap m_BmpHour;
        private Bitmap m_BmpMinute;
        private Bitmap m_BmpAmPm;

        private IContainer components = null;
        private Panel panHead;
        private Panel panFoot;
        private Panel panClock;

        /// <summary>
        /// 时间变量
        /// </summary>
        public DateTime Time
        {
            get
            {
                return this.m_Time;
            }
            set
            {
                if (m_Time == value)
                {
                    return;
                }
                m_Time = value;
                DoTimeChanged();
            }
        }

        /// <summary>
        /// 时间变化事件。初始化完成时触发，时间变化时触发
        /// </summary>
        public event EventHandler TimeChanged;

        /// <summary>
        /// 时间选择完成时触发。
        /// </summary>
        public event EventHandler Finished;

        /// <summary>
        /// 12小时的位置
        /// </summary>
        private RectangleF[] m_RectHours = new RectangleF[12];

        /// <summary>
        /// Indexed by minute. Multiples of 5 get a 34-px target and the rest an 8-px dot. Until
        /// TimePicker_SizeChanged first runs, these and the other position arrays hold empty
        /// rectangles and points.
        /// </summary>
        private RectangleF[] m_RectMinutes = new RectangleF[60];

        /// <summary>
        /// Where the hand ends for each hour, at the inner edge of that hour's target.
        /// </summary>
        private PointF[] m_PointHours = new PointF[12];
        private PointF[] m_PointMinutes = new PointF[60];
        /// <summary>
        /// Inset of the face from panClock's edges, used both for layout and for the background
        /// disc.
        /// </summary>
        private int m_ClockMargin = 20;
        public TimePicker()
        {
            // The SizeChanged handler is attached after the designer sets Size, so this call does
            // not build the clock layout.
            InitializeComponent();

            this.DoubleBuffered = true;
            // Replaces the designer's Navy with the purple that DrawHeadArea clears to, so the
            // panel and its bitmap match.
            this.panHead.BackColor = Color.FromArgb(102, 58, 182);
            // m_Time starts as DateTime's default, so this always differs and runs DoTimeChanged.
            // That builds every bitmap before the first paint.
            this.Time = DateTime.Now;
        }

        /// <summary>
        /// Returns the clock face to hours and redraws the header to highlight the hour.
        /// </summary>
        public void ResetStatus()
        {
            m_ClockState = ClockState.csHour;
            this.DrawHeadArea();
            this.panHead.Refresh();
            this.panClock.Refresh();
        }

        /// <summary>
        /// 绘制时间区（任务头部）
        /// </summary>
        private void DrawHeadArea()
        {
            // The bitmap takes the panel's current size, so it must be redrawn after a resize.
            m_BmpHead?.Dispose();
            m_BmpHead = new Bitmap(this.panHead.Width, this.panHead.Height);
            Graphics g = Graphics.FromImage(m_BmpHead);
            try
            {
                g.Clear(Color.FromArgb(102, 58, 182));

                string ampm = "";
                // Converts the 24-hour value to a 12-hour label. 0 becomes 12 AM, 12 stays 12 PM
                // and 15 becomes 3 PM.
                int hour = this.m_Time.Hour;
                int minute = this.m_Time.Minute;
                if (hour < 12)
                {
                    //上午
                    hour = hour == 0 ? 12 : hour;
                    ampm = "AM";
                }
                else
                {
                    //下午
                    hour = hour == 12 ? 12 : hour - 12;
                    ampm = "PM";
                }

                Font font = new Font(this.Font.Name, 40, FontStyle.Regular);

                SizeF sizeHour = g.MeasureString(hour.ToString(), font);
                // Measures a fixed two-digit string so the minute box width does not change with
                // the value.
                SizeF sizeMinute = g.MeasureString("60", font);
                SizeF sizeColon = g.MeasureString(":", font);
                StringFormat sf = new StringFormat() { LineAlignment = StringAlignment.Center };

                SizeF sizeTime = new SizeF(sizeHour.Width + sizeMinute.Width, sizeHour.Height);
                // left is the horizontal offset that centres hour plus minute. top is a quarter of
                // the vertical slack, and the text row starts at three times it.
                float left = (this.panHead.Width - sizeTime.Width) / 2;
                float top = (this.panHead.Height - sizeTime.Height) / 4;

                // The hour box is right-aligned below (Far) and the minute box left-aligned, so
                // both numbers close in on the colon.
                m_RectHour = new RectangleF(left, 3 * top, sizeHour.Width, sizeHour.Height);
                RectangleF rectColon = new RectangleF(m_RectHour.Right - sizeColon.Width / 2, 3 * top, sizeColon.Width, sizeColon.Height);
                m_RectMinute = new RectangleF(m_RectHour.Right, 3 * top, sizeMinute.Width, sizeMinute.Height);

                sf.Alignment = StringAlignment.Far;
                g.DrawString(hour.ToString(), font, m_ClockState == ClockState.csHour ? Brushes.White : Brushes.LightGray, m_RectHour, sf);

                sf.Alignment = StringAlignment.Center;
                g.DrawString(":", font, Brushes.White, rectColon, sf);

                sf.Alignment = StringAlignment.Near;
                // The minute is zero-padded, so 5 shows as "05". The part for the current face is
                // white and the other light gray.
                g.DrawString(string.Format("{0:00}", minute), font, m_ClockState == ClockState.csMinute ? Brushes.White : Brushes.LightGray, m_RectMinute, sf);

                //move to bottom
                RectangleF rectTime = new RectangleF(m_RectHour.Left, m_RectHour.Top, sizeTime.Width, sizeTime.Height);
                Font fontAmPm = new Font(this.Font.Name, 14, FontStyle.Regular);
                SizeF sizeAmPm = g.MeasureString(ampm, fontAmPm);
                // The AM/PM text starts 10 px left of the time block's right edge, and its bottom
                // sits at four-fifths of the block's bottom coordinate.
                RectangleF rectAmPm = new RectangleF(rectTime.Right - 10, rectTime.Bottom * 4 / 5 - (sizeAmPm.Height), sizeAmPm.Width, sizeAmPm.Height);
                // The alignment is still Near from the minute text.
                g.DrawString(ampm, fontAmPm, Brushes.White, rectAmPm, sf);
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// 依据弦和角度，求坐标
        /// </summary>
        /// <param name="hypotenuse">
        /// 弦
        /// </param>
        /// <param name="angle">
        /// 角度
        /// </param>
        /// <returns>
        /// 坐标
        /// </returns>
        private float Hypotenuse2y(float hypotenuse, int angle)
        {
            // Converts degrees to radians (π/180) and returns the vertical part. Callers subtract
            // it from the centre's Y, so angle 0 points up.
            return (float)(Math.Cos(0.017453292519943295 * angle) * hypotenuse);
        }

        /// <summary>
        /// 依据弦和角度，求坐标
        /// </summary>
        /// <param name="hypotenuse">
        /// 弦
        /// </param>
        /// <param name="angle">
        /// 角度
        /// </param>
        /// <returns>
        /// 坐标
        /// </returns>
        private float Hypotenuse2x(float hypotenuse, int angle)
        {
            // Horizontal part. Callers add it to the centre's X, so angles run clockwise. At 90°
            // the sine is 1, which puts the point radius px right of centre (3 o'clock).
            return (float)(Math.Sin(0.017453292519943295 * angle) * hypotenuse);
        }

        private void BuildRectHours(int margin)
        {
            // Only the width feeds the radius. TimePicker_SizeChanged keeps panClock square, so
            // the height would give the same value.
            RectangleF rectArea = new RectangleF(margin, margin, this.panClock.Width - 2 * margin, this.panClock.Height - 2 * margin);
            float sizeHour = 34;
            float clockMargin = 4;
            // With a 300-wide panel and a margin of 20, rectArea is 260 wide, so the radius is
            // (260 - 34) / 2 - 4 = 109. The hand end (textRadius) is then 109 - 17 = 92.
            m_ClockRadius = (rectArea.Width - sizeHour) / 2 - clockMargin;
            m_ClockCenter = new PointF(rectArea.Left + rectArea.Width / 2, rectArea.Top + rectArea.Height / 2);
            float textRadius = m_ClockRadius - sizeHour / 2;
            // Hours are 30° apart, starting at the top. Hour 3 is at 90°: x = centre.X + 109, y =
            // centre.Y.
            for (int hour = 0; hour < m_RectHours.Length; hour++)
            {
                float x = m_ClockCenter.X + Hypotenuse2x(m_ClockRadius, hour * 30);
                float y = m_ClockCenter.Y - Hypotenuse2y(m_ClockRadius, hour * 30);
                // A 34×34 square centred on the point on the radius. Neighbouring centres are
                // 2·109·sin 15° ≈ 56 px apart, so hour targets never overlap.
                m_RectHours[hour] = new RectangleF(x - sizeHour / 2, y - sizeHour / 2, sizeHour, sizeHour);

                // textRadius is the radius minus half a target, so the hand stops at the target's
                // inner edge.
                x = m_ClockCenter.X + Hypotenuse2x(textRadius, hour * 30);
                y = m_ClockCenter.Y - Hypotenuse2y(textRadius, hour * 30);
                m_PointHours[hour] = new PointF(x, y);
            }
        }

        /// <summary>
        /// 绘制文本时钟
        /// </summary>
        private void DoDrawClockHour()
        {
            // Same dispose-and-replace pattern as the header bitmap, sized to panClock.
            m_BmpHour?.Dispose();
            m_BmpHour = new Bitmap(this.panClock.Width, this.panClock.Height);
            Graphics g = Graphics.FromImage(m_BmpHour);
            try
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;

                Brush brushFrame = new SolidBrush(Color.FromArgb(233, 228, 243));
                // The disc uses the same inset as the layout area. With a 260-px area its radius
                // is 130, while targets reach 109 + 17 = 126, leaving a 4-px rim.
                RectangleF rectFrame = new RectangleF(m_ClockMargin, m_ClockMargin, this.panClock.Width - 2 * m_ClockMargin, this.panClock.Height - 2 * m_ClockMargin);
                g.FillEllipse(brushFrame, rectFrame);

                // Maps both 0 and 12 to index 0, which is labelled "12". 15 maps to 3.
                int selHour = this.m_Time.Hour % 12;

                Brush br = new SolidBrush(Color.FromArgb(102, 58, 182));
                // The selected target is filled before the labels so its number draws on top in
                // white.
                g.FillEllipse(br, m_RectHours[selHour]);

                StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                Font font = new Font(this.Font.Name, 10, FontStyle.Regular);
                for (int i = 0; i < m_RectHours.Length; i++)
                {
                    g.DrawString(i == 0 ? "12" : i.ToString(), font, i == selHour ? Brushes.White : Brushes.Black, m_RectHours[i], sf);
                }

                br = new SolidBrush(Color.FromArgb(217, 206, 236));
                Pen pen = new Pen(br);
                // The hand runs from the centre to the saved end point.
                g.DrawLine(pen, m_ClockCenter, m_PointHours[selHour]);

                br = new SolidBrush(Color.FromArgb(102, 58, 182));
                RectangleF rectCenter = new RectangleF(m_ClockCenter.X - 2, m_ClockCenter.Y - 2, 4, 4);
                g.FillEllipse(br, rectCenter);
            }
            finally
            {
                g.Dispose();
            }
        }


        /// <summary>
        /// Minutes are 6° apart, so minute 15 sits at 90°, like hour 3. Only the target size and
        /// hand length differ between the two faces.
        /// </summary>
        private void BuildRectMinutes(int margin)
        {
            RectangleF rectArea = new RectangleF(margin, margin, this.panClock.Width - 2 * margin, this.panClock.Height - 2 * margin);
            float sizeHour = 34;
            float sizeMinute = 8;
            float clockMargin = 4;
            m_ClockRadius = (rectArea.Width - sizeHour) / 2 - clockMargin;
            m_ClockCenter = new PointF(rectArea.Left + rectArea.Width / 2, rectArea.Top + rectArea.Height / 2);
            float textRadius = m_ClockRadius - sizeHour / 2;
            // Dot minutes end their hand at the dot's inner edge: 109 − 4 = 105 px at the 300-px
            // size.
            float pointRadius = m_ClockRadius - sizeMinute / 2;
            for (int i = 0; i < m_RectMinutes.Length; i++)
            {
                float x = m_ClockCenter.X + Hypotenuse2x(m_ClockRadius, i * 6);
                float y = m_ClockCenter.Y - Hypotenuse2y(m_ClockRadius, i * 6);
                m_RectMinutes[i] = new RectangleF(x - (i % 5 == 0 ? sizeHour : sizeMinute) / 2, y - (i % 5 == 0 ? sizeHour : sizeMinute) / 2, i % 5 == 0 ? sizeHour : sizeMinute, i % 5 == 0 ? sizeHour : sizeMinute);

                x = m_ClockCenter.X + Hypotenuse2x(i % 5 == 0 ? textRadius : pointRadius, i * 6);
                y = m_ClockCenter.Y - Hypotenuse2y(i % 5 == 0 ? textRadius : pointRadius, i * 6);
                m_PointMinutes[i] = new PointF(x, y);
            }
        }

        /// <summary>
        /// 绘制分钟时钟
        /// </summary>
        private void DoDrawClockMinute()
        {
            m_BmpMinute?.Dispose();
            m_BmpMinute = new Bitmap(this.panClock.Width, this.panClock.Height);
            Graphics g = Graphics.FromImage(m_BmpMinute);
            try
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;

                Brush brushFrame = new SolidBrush(Color.FromArgb(233, 228, 243));
                RectangleF rectFrame = new RectangleF(m_ClockMargin, m_ClockMargin, this.panClock.Width - 2 * m_ClockMargin, this.panClock.Height - 2 * m_ClockMargin);
                g.FillEllipse(brushFrame, rectFrame);

                // The index is the minute itself.
                int selMinute = this.m_Time.Minute % 60;

                Brush br = new SolidBrush(Color.FromArgb(102, 58, 182));
                // For a minute that is not a multiple of 5, this filled 8-px dot is the only mark
                // drawn there.
                g.FillEllipse(br, m_RectMinutes[selMinute]);

                StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                Font font = new Font(this.Font.Name, 10, FontStyle.Regular);
                for (int i = 0; i < this.m_RectMinutes.Length; i++)
                {
                    // Only multiples of 5 get a number. Other positions stay blank unless
                    // selected.
                    if (i % 5 == 0)
                    {
                        g.DrawString(i.ToString(), font, i == selMinute ? Brushes.White : Brushes.Black, m_RectMinutes[i], sf);
                    }
                }

                br = new SolidBrush(Color.FromArgb(217, 206, 236));
                Pen pen = new Pen(br);
                g.DrawLine(pen, m_ClockCenter, m_PointMinutes[selMinute]);

                br = new SolidBrush(Color.FromArgb(102, 58, 182));
                RectangleF rectCenter = new RectangleF(m_ClockCenter.X - 2, m_ClockCenter.Y - 2, 4, 4);
                g.FillEllipse(br, rectCenter);
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// 绘制上下午
        /// </summary>
        private void DrawAmPm()
        {
            m_BmpAmPm?.Dispose();
            m_BmpAmPm = new Bitmap(this.panFoot.Width, this.panFoot.Height);
            Graphics g = Graphics.FromImage(m_BmpAmPm);
            try
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;

                // Fixed 40×40 circles, 40 px in from each side. With a 300-px panel, PM's left
                // edge is 220.
                this.m_RectAm = new RectangleF(40, 2, 40, 40);
                this.m_RectPm = new RectangleF(this.panFoot.Width - 80, 2, 40, 40);
                StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                Brush br = new SolidBrush(Color.FromArgb(102, 58, 182));
                // The filled circle follows the half of the day, and its label is drawn in white.
                g.FillEllipse(br, this.m_Time.Hour < 12 ? this.m_RectAm : this.m_RectPm);
                Font font = new Font(this.Font.Name, 10, FontStyle.Bold);
                g.DrawString("AM", font, this.m_Time.Hour < 12 ? Brushes.White : Brushes.Black, this.m_RectAm, sf);
                g.DrawString("PM", font, this.m_Time.Hour < 12 ? Brushes.Black : Brushes.White, this.m_RectPm, sf);
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// Every bitmap is rebuilt before Refresh so the paint handlers copy current images. The
        /// event is raised last, after the control shows the new value.
        /// </summary>
        private void DoTimeChanged()
        {
            this.DrawHeadArea();
            this.DoDrawClockHour();
            this.DoDrawClockMinute();
            this.DrawAmPm();
            this.Refresh();

            if (TimeChanged != null)
            {
                TimeChanged(this, new EventArgs());
            }
        }

        #region headPanel

        private void panHead_Paint(object sender, PaintEventArgs e)
        {
            // Copies the cached image. The constructor has already built it through the Time
            // setter.
            e.Graphics.DrawImage(m_BmpHead, 0, 0);
        }

        private void panHead_MouseClick(object sender, MouseEventArgs e)
        {
            PointF pt = new PointF(e.X, e.Y);
            // Clicks outside both boxes are ignored. The boxes only touch at an edge, and the hour
            // box is tested first.
            if (m_RectHour.Contains(pt) || m_RectMinute.Contains(pt))
            {
                if (m_RectHour.Contains(pt))
                {
                    m_ClockState = ClockState.csHour;
                }
                else
                {
                    m_ClockState = ClockState.csMinute;
                }
                DrawHeadArea();
                panHead.Refresh();
                panClock.Refresh();
            }
        }
        #endregion

        #region timeControl

        private void TimePicker_SizeChanged(object sender, EventArgs e)
        {
            // Setting Height to header + footer + Width makes the filling clock panel square. The
            // SizeChanged this raises finds the height already correct, so it changes nothing
            // further.
            this.Height = this.panHead.Height + this.panFoot.Height + this.Width;
            // Positions must be rebuilt before the face bitmaps, because the drawing methods read
            // these arrays.
            this.BuildRectHours(m_ClockMargin);
            this.BuildRectMinutes(m_ClockMargin);

            this.DoDrawClockHour();
            this.DoDrawClockMinute();

            this.DrawHeadArea();
            this.DrawAmPm();
        }
        #endregion

        #region clockPanel
        private void panClock_Paint(object sender, PaintEventArgs e)
        {
            // Only the cached bitmap is painted. Changing the face means setting m_ClockState and
            // calling Refresh, with no redraw needed.
            e.Graphics.DrawImage(m_ClockState == ClockState.csHour ? m_BmpHour : m_BmpMinute, 0, 0);
        }

        private void panClock_MouseClick(object sender, MouseEventArgs e)
        {
            PointF pt = new PointF(e.X, e.Y);
            if (m_ClockState == ClockState.csHour)
            {
                for (int i = 0; i < m_RectHours.Length; i++)
                {
                    if (m_RectHours[i].Contains(pt))
                    {
                        // Keeps the current half of the day. In the PM half, tapping "12" (i = 0)
                        // gives 12:xx, which is noon. If the hour does not change, the Time setter
                        // does nothing and TimeChanged is not raised. The face still switches to
                        // minutes, and the header is redrawn to highlight them.
                        this.Time = new DateTime(m_Time.Year, m_Time.Month, m_Time.Day, m_Time.Hour < 12 ? i : i + 12, m_Time.Minute, m_Time.Second);
                        this.m_ClockState = ClockState.csMinute;
                        this.DrawHeadArea();
                        this.panHead.Refresh();
                        this.panClock.Refresh();
                        return;
                    }
                }
            }
            else if (m_ClockState == ClockState.csMinute)
            {
                // At a radius of 109, neighbouring minutes lie about 11 px apart, so the large
                // 34-px targets overlap the dots of their neighbours. The first pass tests only
                // the dots and the second only the large targets, so a dot wins over the target
                // that covers it.
                for (int n = 0; n < 2 * m_RectMinutes.Length; n++)
                {
                    // Wraps n so both passes scan minutes 0–59. For example, n = 61 tests minute 1
                    // in the second pass.
                    int i = n % m_RectMinutes.Length;
                    if ((n < m_RectMinutes.Length) == (i % 5 != 0) && m_RectMinutes[i].Contains(pt))
                    {
                        // The value is rebuilt from its parts, so any fraction of a second in
                        // m_Time is dropped.
                        this.Time = new DateTime(m_Time.Year, m_Time.Month, m_Time.Day, m_Time.Hour, i, m_Time.Second);

                        //日期选择完成
                        if (Finished != null)
                        {
                            // Raised after every minute pick, even when the minute was already
                            // selected and Time did not change.
                            Finished(this, new EventArgs());
                        }
                        return;
                    }
                }
            }
        }
        #endregion

        #region footPanel
        private void panFoot_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(m_BmpAmPm, 0, 0);
        }

        private void panFoot_MouseClick(object sender, MouseEventArgs e)
        {
            PointF pt = new PointF(e.X, e.Y);
            // Moves between halves of the same day and keeps the minute. 15:20 becomes 3:20, and
            // 12:05 becomes 0:05. Clicking the half already selected does nothing.
            if (m_RectAm.Contains(pt))
            {
                if (m_Time.Hour >= 12)
                {
                    this.Time = m_Time.AddHours(-12);
                }
            }
            else if (m_RectPm.Contains(pt))
            {
                if (m_Time.Hour < 12)
                {
                    this.Time = m_Time.AddHours(12);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking handles the controls added last first, so panHead and panFoot take the top and
        /// bottom and panClock, added first, fills what remains. SizeChanged is attached only after
        /// Size is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.panHead = new Panel();
            this.panFoot = new Panel();
            this.panClock = new Panel();
            this.SuspendLayout();
            // 
            // panHead
            // 
            this.panHead.BackColor = Color.Navy;
            this.panHead.Dock = DockStyle.Top;
            this.panHead.ForeColor = SystemColors.ControlText;
            this.panHead.Location = new Point(0, 0);
            this.panHead.Margin = new Padding(4, 7, 4, 7);
            this.panHead.Name = "panHead";
            this.panHead.Size = new Size(300, 85);
            this.panHead.TabIndex = 1;
            this.panHead.Paint += new PaintEventHandler(this.panHead_Paint);
            this.panHead.MouseClick += new MouseEventHandler(this.panHead_MouseClick);
            // 
            // panFoot
            // 
            this.panFoot.BackColor = SystemColors.Window;
            this.panFoot.Dock = DockStyle.Bottom;
            this.panFoot.Location = new Point(0, 375);
            this.panFoot.Margin = new Padding(4, 5, 4, 5);
            this.panFoot.Name = "panFoot";
            this.panFoot.Size = new Size(300, 60);
            this.panFoot.TabIndex = 2;
            this.panFoot.Paint += new PaintEventHandler(this.panFoot_Paint);
            this.panFoot.MouseClick += new MouseEventHandler(this.panFoot_MouseClick);
            // 
            // panClock
            // 
            this.panClock.BackColor = SystemColors.Window;
            this.panClock.Dock = DockStyle.Fill;
            this.panClock.Location = new Point(0, 85);
            this.panClock.Margin = new Padding(4, 5, 4, 5);
            this.panClock.Name = "panClock";
            this.panClock.Size = new Size(300, 290);
            this.panClock.TabIndex = 3;
            this.panClock.Paint += new PaintEventHandler(this.panClock_Paint);
            this.panClock.MouseClick += new MouseEventHandler(this.panClock_MouseClick);
            // 
            // TimePicker
            // 
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panClock);
            this.Controls.Add(this.panFoot);
            this.Controls.Add(this.panHead);
            this.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "TimePicker";
            this.Size = new Size(300, 435);
            this.SizeChanged += new EventHandler(this.TimePicker_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
