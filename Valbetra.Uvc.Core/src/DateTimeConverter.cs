using System;

namespace Valbetra.Uvc.Core
{
    public static class DateTimeConverter
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        /// <summary>
        /// Seconds from 1970-01-01 to the given time, taken as it is (no time zone conversion).
        /// </summary>
        public static double ConvertToUnixTimestamp(DateTime date)
        {
            return Math.Floor((date - UnixEpoch).TotalSeconds);
        }
    }
}
