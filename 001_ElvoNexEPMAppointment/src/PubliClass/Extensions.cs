using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ElvoNex.Pharmacy.Models;

namespace ElvoNex.EPM.Appointment.PubliClass
{
    public enum AlertType
    {
        Success,
        Info,
        Error
    }

    public enum AlertSize
    {
        Small,
        Large
    }

    public static class Extensions
    {
        /// <summary>
        /// Shows a notice at the bottom of the screen that closes by itself after a few seconds;
        /// the caller is not held up.
        /// </summary>
        public static void Alert(string message, AlertType type, AlertSize size = AlertSize.Small)
        {
            new frmNotice(message, type, size, 3000).Show();
        }

        /// <summary>
        /// Ten digits, not all the same, whose last digit is the check digit of the first nine:
        /// their sum weighted 10 down to 2, modulo 11, is the digit itself below 2, else 11 less it.
        /// </summary>
        public static bool CheckValidNationalCode(string nationalCode)
        {
            if (nationalCode.Length != 10 || !nationalCode.All(char.IsDigit) ||
                nationalCode.Distinct().Count() == 1)
                return false;

            var sum = 0;
            for (var i = 0; i < 9; i++)
                sum += (nationalCode[i] - '0') * (10 - i);
            var remainder = sum % 11;
            var check = nationalCode[9] - '0';
            return remainder < 2 ? check == remainder : check == 11 - remainder;
        }

        public static string ToShamsi(this DateTime date)
        {
            return DateExtensions.ToShamsi(date, DateMode.date);
        }

        /// <summary>
        /// Arabic yeh and kaf, as older databases hold them, written as the Persian letters.
        /// </summary>
        public static string CorrectFarsi(this string text)
        {
            return text?.Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9');
        }

        public static void SetBinding<T>(this IList<T> list, ListControl control, string valueMember, string displayMember)
        {
            control.DataSource = null;
            control.DisplayMember = displayMember;
            control.ValueMember = valueMember;
            control.DataSource = list;
        }

        public static void SetBinding<T>(this ListControl control, IList<T> list, string valueMember, string displayMember)
        {
            list.SetBinding(control, valueMember, displayMember);
        }

        public static string ToBase64(this object value)
        {
            using (var stream = new MemoryStream())
            {
                Formatter().Serialize(stream, value);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static T Base64To<T>(this string value)
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(value)))
                return (T)Formatter().Deserialize(stream);
        }

        /// <summary>
        /// A PrinterSettings is written as what the print dialog lets the user choose: the printer,
        /// copies and collate. Mono's holds collections that BinaryFormatter cannot write.
        /// </summary>
        private static BinaryFormatter Formatter()
        {
            var selector = new SurrogateSelector();
            selector.AddSurrogate(typeof(PrinterSettings), new StreamingContext(StreamingContextStates.All), new PrinterSettingsSurrogate());
            return new BinaryFormatter { SurrogateSelector = selector };
        }

        private class PrinterSettingsSurrogate : ISerializationSurrogate
        {
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                var settings = (PrinterSettings)obj;
                info.AddValue("PrinterName", settings.PrinterName);
                info.AddValue("Copies", settings.Copies);
                info.AddValue("Collate", settings.Collate);
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                return new PrinterSettings
                {
                    PrinterName = info.GetString("PrinterName"),
                    Copies = info.GetInt16("Copies"),
                    Collate = info.GetBoolean("Collate")
                };
            }
        }

        /// <summary>
        /// The message of the innermost exception, which names the actual cause.
        /// </summary>
        public static string RealError(this Exception ex)
        {
            while (ex.InnerException != null)
                ex = ex.InnerException;
            return ex.Message;
        }
    }

    /// <summary>
    /// A borderless notice above every window; with a lifetime it closes itself.
    /// </summary>
    internal class frmNotice : Form
    {
        private static readonly Dictionary<AlertType, Color> Colors = new Dictionary<AlertType, Color>
        {
            { AlertType.Success, Color.FromArgb(30, 176, 137) },
            { AlertType.Info, Color.FromArgb(52, 120, 190) },
            { AlertType.Error, Color.FromArgb(200, 50, 50) }
        };

        public frmNotice(string message, AlertType type, AlertSize size, int lifetime)
        {
            Text = message;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Colors[type];
            Size = size == AlertSize.Large ? new Size(700, 90) : new Size(450, 60);
            var screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Left + (screen.Width - Width) / 2, screen.Bottom - Height - 40);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = message,
                ForeColor = Color.White,
                Font = new Font("IRAN Sans", size == AlertSize.Large ? 15F : 12F, FontStyle.Bold),
                RightToLeft = RightToLeft.Yes,
                TextAlign = ContentAlignment.MiddleCenter
            });

            if (lifetime > 0)
            {
                var timer = new Timer { Interval = lifetime };
                timer.Tick += (s, e) =>
                {
                    timer.Dispose();
                    Dispose();
                };
                timer.Start();
            }
        }
    }
}
