using System;

namespace TaldaFen.Utility
{
    /// <summary>
    /// 时间处理
    /// </summary>
    public class DateTimeDiff
    {
        /// <summary>
        /// Unix纪元(UTC 1970-01-01 00:00:00)
        /// </summary>
        private static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 时间转Unix时间戳(秒)
        /// </summary>
        /// <param name="time">时间(本地时间)</param>
        /// <returns></returns>
        public static long ConvertTimeStampByDateTime(DateTime time)
        {
            return (long)(time.ToUniversalTime() - UNIX_EPOCH).TotalSeconds;
        }
    }
}
