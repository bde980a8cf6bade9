using System;
using System.Drawing;
using System.Windows.Forms;
using ElviRen;

namespace TimePickerExample
{
    /// <summary>
    /// Does a host form's part: one TimePicker, its time in the title, and a button that resets
    /// the face to hours.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form form = new Form();
            TimePicker picker = new TimePicker();
            // The picker lays out its clock face when its size changes, so the host sets the size
            // after creating it.
            picker.Size = new Size(300, 300);
            picker.TimeChanged += (sender, e) => form.Text = picker.Time.ToString("HH:mm");
            picker.Finished += (sender, e) => form.Text = picker.Time.ToString("HH:mm") + " picked";

            Button reset = new Button() { Text = "Reset", Location = new Point(0, picker.Bottom), Width = picker.Width };
            reset.Click += (sender, e) => picker.ResetStatus();

            form.Controls.Add(picker);
            form.Controls.Add(reset);
            form.ClientSize = new Size(picker.Width, reset.Bottom);
            form.Text = picker.Time.ToString("HH:mm");
            Application.Run(form);
        }
    }
}
