using System;
using System.Globalization;

namespace ElvoNex.Pharmacy.Models
{
    /// <summary>
    /// The base of the workers of the service and of the PIS manager: the event log source they
    /// write to, and the Shamsi date helpers.
    /// </summary>
    public class BaseManager
    {
        protected static string ServiceName => "ElvoNexPharmacyService";

        /// <summary>
        /// Reads a Shamsi "Y/M/D h:m:s" text (the time part optional) as a Gregorian date.
        /// </summary>
        public static DateTime ToMiladi(string shamsi)
        {
            var parts = shamsi.Split(new[] { '/', ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
            Func<int, int> part = i => i < parts.Length ? int.Parse(parts[i]) : 0;
            return new PersianCalendar().ToDateTime(part(0), part(1), part(2), part(3), part(4), part(5), 0);
        }
    }

    public enum DateMode
    {
        date,
        time
    }

    public static class DateExtensions
    {
        /// <summary>
        /// The Shamsi date as "yyyy/MM/dd", or the time as "HH:mm:ss".
        /// </summary>
        public static string ToShamsi(this DateTime date, DateMode mode)
        {
            var calendar = new PersianCalendar();
            return mode == DateMode.time
                ? date.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
                : $"{calendar.GetYear(date):0000}/{calendar.GetMonth(date):00}/{calendar.GetDayOfMonth(date):00}";
        }
    }
}
