using System;
using System.Drawing;
using System.Windows.Forms;

namespace XepHang2
{
    /// <summary>
    /// What Form1 calls of the newer framework and .NET Framework 4.8 lacks.
    /// </summary>
    static class Extensions
    {
        public static string[] Split(this string str, string separator)
        {
            return str.Split(new[] { separator }, StringSplitOptions.None);
        }

        extension(TextBox textBox)
        {
            /// <summary>Grey hint text inside the empty box; the box's Text stays what the user typed.</summary>
            public string PlaceholderText
            {
                set
                {
                    Label hint = new Label { Text = value, ForeColor = SystemColors.GrayText, BackColor = textBox.BackColor, AutoSize = true, Location = new Point(1, 1) };
                    hint.MouseDown += (sender, e) => textBox.Focus();
                    textBox.TextChanged += (sender, e) => hint.Visible = textBox.Text == "";
                    textBox.Controls.Add(hint);
                }
            }
        }
    }
}
