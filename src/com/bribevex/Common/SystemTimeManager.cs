/*
 * Keeps an estimate of the server clock in milliseconds since the Unix epoch, and builds calendar
 * calculations, countdowns, reset checks and display strings on it. Setting ServerTime stores the
 * server value with the local clock reading at that moment. Each read adds the local time elapsed
 * since then, so results keep advancing between syncs. Day, week, month and year starts come from
 * stripping the local-time fields of EpochTime.AddMilliseconds, and the target, reset and
 * comparison methods build on those starts. Separately, Tick sums frame deltas into a run time,
 * while GetSeconds and its siblings measure wall-clock time since construction.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Data;
using IFix.Core;

namespace com.bribevex.Common
{
    public class SystemTimeManager
    {
        /// <summary>
        /// Both strings use the hh:mm:ss form that TimeSpan.Parse accepts, which the string
        /// overloads below expect.
        /// </summary>
        public const string ZeroTime = "00:00:00";
        public const string ZeroRefreshTime = "00:00:03";
        public const long MaxDaysPerMonth = 31;

        public const long SecondsPerMinute = 60;
        public const long MinutesPerHour = 60;
        public const long HoursPerDay = 24;
        public const long DaysPerWeek = 7;

        /// <summary>
        /// C# constants may refer to ones declared later. The compiler folds these to 604,800,000
        /// ms per week, 86,400,000 per day and 3,600,000 per hour.
        /// </summary>
        public const long MilliSecondsPerWeek = MilliSecondsPerDay * DaysPerWeek;
        public const long MilliSecondsPerDay = SecondsPerDay * MilliSecondsPerSecond;
        public const long MilliSecondsPerHour = SecondsPerHour * MilliSecondsPerSecond;

        public const long SecondsPerHour = SecondsPerMinute * MinutesPerHour;
        public const long SecondsPerDay = SecondsPerHour * HoursPerDay;
        public const long SecondsPerWeek = SecondsPerDay * DaysPerWeek;

        public const float MinutesPerSecond = 1f / SecondsPerMinute;
        public const float HoursPerMinute = 1f / MinutesPerHour;
        public const float DaysPerHour = 1f / HoursPerDay;
        public const float WeeksPerDay = 1f / DaysPerWeek;

        public const float HoursPerSecond = HoursPerMinute * MinutesPerSecond;
        public const float HoursPerMilliSecond = HoursPerSecond / MilliSecondsPerSecond;

        public const float DaysPerSecond = DaysPerHour * HoursPerSecond;
        public const float WeeksPerSecond = WeeksPerDay * DaysPerSecond;

        public const long MilliSecondsPerSecond = 1000;
        public const long MilliSecondsPerMinute = MilliSecondsPerSecond * SecondsPerMinute;
        public const long MicroSecondsPerSecond = 1000000;
        public const float SecondsPerMilliSecond = 1f / MilliSecondsPerSecond;
        public const float SecondsPerMicroSecond = 1f / MicroSecondsPerSecond;

        /// <summary>
        /// A DateTime tick is 100 ns, so dividing ticks by TicksPerSecond / MicroSecondsPerSecond,
        /// which is 10, gives microseconds.
        /// </summary>
        public const long TicksPerSecond = 10000000;
        public const float SecondsPerTicks = 1f / TicksPerSecond;
        /// <summary>
        /// Local clock in epoch milliseconds, captured by the constructor; the private setter is
        /// not used anywhere else in this class.
        /// </summary>
        public long StartTime { get; private set; }
        public long ServerTime
        {
            // Extrapolates from the last sync: with _serverTime 1,000,000 and _clientTime 500,000,
            // a local reading of 503,000 yields 1,003,000.
            get { return _serverTime + ConvertDateTimeToUTC(DateTime.Now) - _clientTime; }
            set
            {
                // _clientTime must be refreshed together with the value; otherwise the getter
                // would add local time that passed before this sync.
                _serverTime = value;
                ResetClientTime();
            }
        }
        //强制是2^31-1 int.MaxValue;
        private long _serverTime = InvalidTime;
        /// <summary>
        /// Local clock reading in epoch milliseconds taken when _serverTime was last assigned; the
        /// getter's reference point.
        /// </summary>
        private long _clientTime;

        /// <summary>
        /// Instant stamped by ResetTime; GetSeconds, GetMilliSeconds and GetMicroSeconds measure
        /// from it.
        /// </summary>
        private DateTime _beginTime;
        /// <summary>
        /// Milliseconds summed from Tick deltas, independent of the wall clock.
        /// </summary>
        private long _currentRunTime;
        /// <summary>
        /// Scratch storage for GetUniformedTimeString; being static, it is shared by every caller.
        /// </summary>
        private static int _temptimesec = 0;
        private static int _temptimehour = 0;
        private static int _temptimemin = 0;

        /// <summary>
        /// int.MaxValue held as a long; the field initializer above uses it until the constructor
        /// replaces it.
        /// </summary>
        public const long InvalidTime = int.MaxValue;

        //1970,1,,1开始
        public static readonly DateTime EpochTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        public SystemTimeManager()
        {
            // ResetTime zeroes the counters and stamps _beginTime. The server clock is then seeded
            // from the local clock, so ServerTime is usable before any sync, and StartTime keeps
            // that same instant.
            ResetTime();
            _clientTime = ConvertDateTimeToUTC(DateTime.Now);
            _serverTime = _clientTime;
            StartTime = _clientTime;
        }

        public void Tick(float deltaTimeInSecond)
        {
            // The cast truncates each delta: 0.0166 s adds 16 ms.
            _currentRunTime += (long)(deltaTimeInSecond * MilliSecondsPerSecond);
        }

        private void ResetTime()
        {
            _serverTime = 0;
            _clientTime = 0;
            _beginTime = DateTime.Now;
            _currentRunTime = 0;
        }

        private void ResetClientTime()
        {
            _clientTime = ConvertDateTimeToUTC(DateTime.Now);
        }

        public long GetCurrentRunTime()
        {
            return _currentRunTime;
        }

        public float GetCurrentRunTimeBySeconds()
        {
            // Converts the Tick total to seconds, e.g. 1500 ms gives 1.5.
            return _currentRunTime * SecondsPerMilliSecond;
        }

        public float GetSeconds()
        {
            return (DateTime.Now.Ticks - _beginTime.Ticks) * SecondsPerTicks;
        }

        public long GetMilliSeconds()
        {
            // Passes through float seconds before scaling to milliseconds, then truncates the
            // result.
            return (long)((DateTime.Now.Ticks - _beginTime.Ticks) * SecondsPerTicks * MilliSecondsPerSecond);
        }

        public long GetMicroSeconds()
        {
            return (DateTime.Now.Ticks - _beginTime.Ticks) / (TicksPerSecond / MicroSecondsPerSecond);
        }

        public static float GetTimeDistanceAfterTimestampBySeconds(long timeStamp)
        {
            // Reads ServerTime from the ManagerMediator.SystemTimeManager instance rather than
            // from any given object. Past timestamps give positive seconds and future ones give
            // negative seconds.
            return (ManagerMediator.SystemTimeManager.ServerTime - timeStamp) * SecondsPerMilliSecond;
        }

        public static long GetTimeStampBeforeGetServerTime()
        {
            // Local clock as whole epoch seconds, available before any server time is set; integer
            // division drops the milliseconds.
            return ConvertDateTimeToUTC(DateTime.Now) / MilliSecondsPerSecond;
        }

        public long GetStartTimeOfToday()
        {
            return GetStartTimeOfThisDay(ServerTime);
        }

        public long GetStartTimeOfThisDay(long utc)
        {
            var utcDateTime = ConvertUTCDateTime(utc);
            // Strips the local-time fields of the moment. For 13:45:30.250 it subtracts 46,800,000
            // + 2,700,000 + 30,000 + 250 ms, leaving that day's 00:00:00.000.
            utc -= utcDateTime.Hour * SecondsPerHour * MilliSecondsPerSecond;
            // MinutesPerHour serves as the seconds-per-minute factor here; both are 60, so the
            // step is 60,000 ms per minute.
            utc -= utcDateTime.Minute * MinutesPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Second * MilliSecondsPerSecond;
            utc -= utcDateTime.Millisecond;
            return utc;
        }

        public long GetStartTimeOfThisWeek(long utc)
        {
            var utcDateTime = ConvertUTCDateTime(utc);
            //服务器是周天为一星期的第一天,这个要去掉,
            utc -= (GetDayOfWeek(utc) - 1) * SecondsPerDay * MilliSecondsPerSecond;
            // GetDayOfWeek maps Monday to 1 and Sunday to 7, so the step above goes back to
            // Monday; a Sunday goes back 6 days.
            utc -= utcDateTime.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Minute * MinutesPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Second * MilliSecondsPerSecond;
            utc -= utcDateTime.Millisecond;
            return utc;
        }

        public long GetStartTimeOfThisMonth(long utc)
        {
            var utcDateTime = ConvertUTCDateTime(utc);
            // Day is 1-based, so on the 1st this steps back zero days; the following steps then
            // reach midnight.
            utc -= (utcDateTime.Day - 1) * SecondsPerDay * MilliSecondsPerSecond;
            utc -= utcDateTime.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Minute * MinutesPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Second * MilliSecondsPerSecond;
            utc -= utcDateTime.Millisecond;
            return utc;
        }

        public long GetStartTimeOfThisYear(long utc)
        {
            var utcDateTime = ConvertUTCDateTime(utc);
            // DayOfYear is 1-based; on 1 February (day 32) this steps back 31 days.
            utc -= (utcDateTime.DayOfYear - 1) * SecondsPerDay * MilliSecondsPerSecond;
            utc -= utcDateTime.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Minute * MinutesPerHour * MilliSecondsPerSecond;
            utc -= utcDateTime.Second * MilliSecondsPerSecond;
            utc -= utcDateTime.Millisecond;
            return utc;
        }

        public int CompareToDay(long left, long right, long delay = 0)
        {
            // Compares calendar days rather than instants. delay is added to both sides first,
            // which moves the boundary: with -18,000,000 (minus 5 h), 04:00 counts as the previous
            // day, so days change at 05:00.
            return GetStartTimeOfThisDay(left + delay).CompareTo(GetStartTimeOfThisDay(right + delay));
        }

        public int CompareToWeek(long left, long right, long delay = 0)
        {
            // Same as CompareToDay, but on Monday-based weeks.
            return GetStartTimeOfThisWeek(left + delay).CompareTo(GetStartTimeOfThisWeek(right + delay));
        }

        public int CompareToMonth(long left, long right, long delay = 0)
        {
            return GetStartTimeOfThisMonth(left + delay).CompareTo(GetStartTimeOfThisMonth(right + delay));
        }

        public int CompareToYear(long left, long right, long delay = 0)
        {
            return GetStartTimeOfThisYear(left + delay).CompareTo(GetStartTimeOfThisYear(right + delay));
        }

        //在今天的指定时间
        public long GetTodayTargerTime(TimeSpan timeSpan)
        {
            // Only Hours, Minutes and Seconds of the span are used, so 1.02:00:00 gives 02:00
            // today. The result may lie before or after ServerTime.
            return GetStartTimeOfThisDay(ServerTime) + (timeSpan.Hours * SecondsPerHour + timeSpan.Minutes * SecondsPerMinute + timeSpan.Seconds) * MilliSecondsPerSecond;
        }

        //在这周的指定时间
        public long GetThisWeekTargerTime(int weekDay, TimeSpan timeSpan)
        {
            // weekDay follows GetDayOfWeek (1 for Monday through 7 for Sunday) and is offset from
            // this week's Monday midnight; 3 with 20:00 gives Wednesday 20:00.
            return GetStartTimeOfThisWeek(ServerTime) + (weekDay - 1) * SecondsPerDay * MilliSecondsPerSecond
                + (timeSpan.Hours * SecondsPerHour + timeSpan.Minutes * SecondsPerMinute + timeSpan.Seconds) * MilliSecondsPerSecond;
        }

        //距离当前指定的时间还有多长时间
        [IDTag(2)]
        public int GetCurrentTimeToTargerTime(string timeSpanStr)
        {
            // Null or empty gives -1; any other text goes to TimeSpan.Parse, which throws on a
            // malformed string.
            if (string.IsNullOrEmpty(timeSpanStr)) return -1;
            return GetCurrentTimeToTargerTime(TimeSpan.Parse(timeSpanStr));
        }

        [IDTag(1)]
        public int GetCurrentTimeToTargerTime(TimeSpan timeSpan)
        {
            long target = GetTodayTargerTime(timeSpan) - ServerTime;
            // Seconds until the next occurrence. If today's moment has passed, a day is added: at
            // 23:00 with target 01:00, -79,200,000 + 86,400,000 = 7,200,000 ms, returned as 7200.
            if (target < 0) target += MilliSecondsPerDay;
            return (int)(target * SecondsPerMilliSecond);
        }

        [IDTag(0)]
        public int GetCurrentTimeToTargerTime(long targetTime)
        {
            long target = targetTime - ServerTime;
            // targetTime is an absolute epoch millisecond value; a past target yields 0 rather
            // than a negative count.
            if (target < 0) return 0;
            return (int)(target * SecondsPerMilliSecond);
        }

        //距离当前时间的时间长度
        [IDTag(0)]

        public long GetTargetTimeToCurrentTime(long targetTime)
        {
            var target = ServerTime - targetTime;
            // Elapsed milliseconds since targetTime, floored at 0 for future times.
            if (target >= 0) return target;
            return 0;
        }

        [IDTag(1)]
        public long GetTargetTimeToCurrentTime(TimeSpan timeSpan1, TimeSpan timeSpan2)
        {
            long target1 = GetTodayTargerTime(timeSpan1);
            long target2 = GetTodayTargerTime(timeSpan2);
            // Both spans are pinned to the same day, so this is timeSpan1 minus timeSpan2 in
            // milliseconds, or 0 when the first is earlier.
            var target = target1 - target2;
            if (target >= 0) return target;
            return 0;
        }

        [IDTag(2)]
        public long GetTargetTimeToCurrentTime(int weekDay, TimeSpan timeSpan)
        {
            long target = MathUtils.SafeDivideLong(GetThisWeekTargerTime(weekDay, timeSpan) - ServerTime, MilliSecondsPerSecond);
            if (target >= 0) return target;
            // The wrap adds SecondsPerWeek, so this overload works in seconds. At Wednesday 00:00
            // with a Monday 00:00 target, -172,800 + 604,800 = 432,000.
            return target + SecondsPerWeek;
        }

        [IDTag(0)]
        public bool IsArriveTargerTime(int weekDay, TimeSpan timeSpan)
        {
            // True from the weekly moment onward, until the week turns over at Monday midnight.
            return GetThisWeekTargerTime(weekDay, timeSpan) - ServerTime <= 0;
        }

        [IDTag(1)]
        public bool IsArriveTargerTime(TimeSpan timeSpan)
        {
            long targetTime = GetTodayTargerTime(timeSpan);
            // True from today's target until midnight, when the target moves to the next day.
            return ServerTime >= targetTime;
        }

        [IDTag(2)]
        public bool IsArriveTargerTime(TimeSpan targetSpan, long assignTime)
        {
            long targetTime = GetTodayTargerTime(targetSpan);
            // Checks a supplied instant against today's target instead of ServerTime.
            return assignTime >= targetTime;
        }

        //是否过了第几天的某时刻
        public bool IsArriveSomeDayTargerTime(TimeSpan targetSpan, long assignTime, int days)
        {
            long targetTime = GetTodayTargerTime(targetSpan);
            // Moves the target back by whole days: days 1 with 05:00 asks whether assignTime is at
            // or after yesterday's 05:00.
            return assignTime >= targetTime - days * MilliSecondsPerDay;
        }

        //距离当前时间最近的上次的刷新时间,调用时12点
        [IDTag(2)]
        public long GetLastResetTime(string resetTimeOfDay)
        {
            long resetTime = GetTodayTargerTime(TimeSpan.Parse(resetTimeOfDay));
            // Returns the most recent boundary at or before now: with a reset at 05:00 and now
            // 03:00, today's 05:00 is still ahead, so yesterday's is returned. Parse throws on
            // null or malformed text.
            if (resetTime > ServerTime)
            {
                resetTime -= MilliSecondsPerDay;
            }
            return resetTime;
        }

        public bool TryGetTodayResetTime(TimeSpan timeSpanOfDay, out long resetTime)
        {
            // resetTime is filled in either way; the return value says whether today's reset is
            // still ahead.
            resetTime = GetTodayTargerTime(timeSpanOfDay);
            return resetTime > ServerTime;
        }

        [IDTag(1)]
        public long GetLastResetTime(TimeSpan timeSpanOfDay)
        {
            long today = GetTodayTargerTime(timeSpanOfDay);
            if (today > ServerTime)
            {
                today -= MilliSecondsPerDay;
            }
            return today;
        }

        [IDTag(0)]
        public long GetLastResetTime(int weekDay, TimeSpan timeSpanOfDay)
        {
            long today = GetThisWeekTargerTime(weekDay, timeSpanOfDay);
            // Weekly form: if this week's moment is still ahead, the previous week's is returned.
            if (today > ServerTime)
            {
                today -= MilliSecondsPerWeek;
            }
            return today;
        }

        [IDTag(0)]
        public bool NeedReset(int weekDay, TimeSpan resetTimeSpan, long lastResetTime)
        {
            // With lastResetTime Sunday 10:00, a Monday 05:00 boundary and now Monday 06:00, this
            // gives true. Once lastResetTime is at least that boundary, it stays false until the
            // next one.
            return lastResetTime < GetLastResetTime(weekDay, resetTimeSpan);
        }

        [IDTag(1)]
        public bool NeedReset(TimeSpan resetTimeSpan, long lastResetTime)
        {
            return lastResetTime < GetLastResetTime(resetTimeSpan);
        }

        //到指定二个系统时间区间内
        [IDTag(0)]
        public bool IsInTimQuantumSystemTime(TimeSpan startTimeSpan, TimeSpan sndTimeSpan)
        {
            // The window is [start, end) on today's date. A window crossing midnight, such as
            // 22:00 to 02:00, is logged and rejected, and equal bounds always give false.
            if (startTimeSpan > sndTimeSpan)
            {
                 LogManager.LogError("开始时间大于结束时间", startTimeSpan, sndTimeSpan);
                return false;
            }
            return IsArriveTargerTime(startTimeSpan) && !IsArriveTargerTime(sndTimeSpan);
        }

        [IDTag(1)]
        public bool IsInTimQuantumSystemTime(string startTime, string endTime)
        {
            // Parse throws on malformed strings before the range check runs.
            var startTimeSpan = TimeSpan.Parse(startTime);
            var sndTimeSpan = TimeSpan.Parse(endTime);
            if (startTimeSpan > sndTimeSpan)
            {
                LogManager.LogError("开始时间大于结束时间", startTimeSpan, sndTimeSpan);
                return false;
            }
            return IsArriveTargerTime(startTimeSpan) && !IsArriveTargerTime(sndTimeSpan);
        }

        public int GetRemainTimeSeconds(long startTimeMilliseconds, int existTimeMinutes)
        {
            // Uses the mediator's shared instance. With 10 minutes and 240,000 ms elapsed, 600 -
            // 240 = 360 s; once the time is used up, the result stays 0.
            var timeDistanceInMilliSeconds = ManagerMediator.SystemTimeManager.GetTargetTimeToCurrentTime(startTimeMilliseconds);
            return (int)Math.Max(0, (existTimeMinutes * SecondsPerMinute) - (timeDistanceInMilliSeconds * SecondsPerMilliSecond));
        }

        public TimeSpan GetNearestTime(List<TimeSpan> timeSpans)
        {
            if (timeSpans == null)
            {
                return TimeSpan.MinValue;
            }

            // Only times not yet reached today count. An empty list, or one with every time
            // already passed, returns MaxValue, while a null list returns MinValue.
            var minTime = TimeSpan.MaxValue;
            foreach (var time in timeSpans)
            {
                if (IsArriveTargerTime(time))
                {
                    continue;
                }
                if (minTime > time)
                {
                    minTime = time;
                }
            }

            return minTime;
        }

        public int GetCurrentTimeInSecondsToTargerTime(TimeSpan timeSpan)
        {
            long target = GetTodayTargerTime(timeSpan) - ServerTime;
            if (target < 0) target += MilliSecondsPerDay;
            // Same as the TimeSpan overload of GetCurrentTimeToTargerTime, but uses integer
            // division, so 7,999 ms gives 7.
            return (int)(target / MilliSecondsPerSecond);
        }

        public int GetDayOfWeek(long utc)
        {
            var utcDateTime = ConvertUTCDateTime(utc);
            // DayOfWeek numbers Sunday as 0 and Monday as 1; mapping Sunday to 7 gives the
            // Monday-first 1 to 7 scale used by the week methods.
            if (utcDateTime.DayOfWeek == DayOfWeek.Sunday)
            {
                return 7;
            }

            return (int)utcDateTime.DayOfWeek;
        }

        public int GetTodayOfWeek()
        {
            return GetDayOfWeek(ServerTime);
        }

        public int DaysInMonth(long utc)
        {
            var utcDateTime = ConvertUTCDateTime(utc);
            // Month length of the local date, e.g. 29 for February in a leap year.
            return DateTime.DaysInMonth(utcDateTime.Year, utcDateTime.Month);
        }

        [IDTag(0)]
        public int GetDaysBetween1And2(long firstT, long secondT)
        {
            // Whole-day distance between the two local dates, in either order: 23:59 and 00:01 the
            // next day give 1, and two moments on one date give 0.
            var startTimeOfThisDayFirst = GetStartTimeOfThisDay(firstT);
            return Math.Abs(
                (int)MathUtils.SafeDivideLong(GetStartTimeOfThisDay(secondT) - startTimeOfThisDayFirst, MilliSecondsPerDay));
        }

        [IDTag(1)]
        public int GetDaysBetween1And2(long secondT)
        {
            // Same count, with ServerTime's date as the first side.
            long startTimeOfThisDayFirst = GetStartTimeOfThisDay(ServerTime);
            return Math.Abs(
                (int)
                MathUtils.SafeDivideLong(GetStartTimeOfThisDay(secondT) - startTimeOfThisDayFirst,
                    MilliSecondsPerDay));
        }

        public bool IsMaxSencondTime(long secondT)
        {
            // True only when secondT falls on a date before today; other moments on today's date
            // give false.
            var startTimeOfThisDayFirst = GetStartTimeOfThisDay(ServerTime);
            var startTimeOfThisDayEnd = GetStartTimeOfThisDay(secondT);
            return startTimeOfThisDayFirst > startTimeOfThisDayEnd;
        }

        public int BetweenDaysWithCurrent(long utc)
        {
            // Counts elapsed 24-hour spans, not date changes: 23 hours ago gives 0 even across
            // midnight. Truncation toward zero makes future times give 0 or negative values.
            return (int)((ServerTime - utc) / MilliSecondsPerDay);
        }

        public string GetTimeByTimestamp(long timestamp)
        {
            return string.Empty;
        }

        public bool IsToday(long time)
        {
            // These three checks compare local dates with no delay.
            return CompareToDay(time, ServerTime) == 0;
        }

        public bool IsYesterdayOrEarlier(long time)
        {
            return CompareToDay(time, ServerTime) < 0;
        }

        public bool IsTomorrowOrLater(long time)
        {
            return CompareToDay(time, ServerTime) > 0;
        }

        public static DateTime ConvertUTCDateTime(long utc)
        {
            // Inverse of ConvertDateTimeToUTC. Both measure milliseconds from EpochTime, the Unix
            // epoch converted to local time, so Hour, Day and similar fields of the result read as
            // local time.
            return EpochTime.AddMilliseconds(utc);
        }

        public static long ConvertDateTimeToUTC(DateTime time)
        {
            // TotalMilliseconds is a double; the cast drops any fraction of a millisecond.
            return (long)(time - EpochTime).TotalMilliseconds;
        }

        #region 时间格式化

        public static string GetTimeHourMinuteSecondFormat(long seconds)
        {
            // Hours appear only when at least one full hour is present: 3725 gives 01:02:05 and
            // 125 gives 02:05. Hours are not wrapped at 24.
            if (seconds / SecondsPerHour > 0)
            {
                return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / SecondsPerHour, seconds % SecondsPerHour / SecondsPerMinute, (seconds % SecondsPerHour) % SecondsPerMinute);
            }

            return string.Format("{0:D2}:{1:D2}", (seconds % SecondsPerHour) / SecondsPerMinute, (seconds % SecondsPerHour) % SecondsPerMinute);
        }

        public static string GetTimeSecondFormat(long seconds)
        {
            return string.Format("{0:D2}秒", seconds);
        }

        public string GetTimeMinuteSecondFormat(long timestamp)
        {
            // Hours keep growing past 24, so 90,000,000 ms shows 25 hours and 0 minutes; seconds
            // are dropped.
            var operationTime = ServerTime - timestamp;
            if (operationTime < 0) return "00时00分";

            return string.Format("{0:D2}时{1:D2}分", operationTime / MilliSecondsPerHour,
                (operationTime % MilliSecondsPerHour) / MilliSecondsPerMinute);
        }

        public static string GetTimeDayMinuteSecondFormat(long seconds)
        {
            // Picks the largest unit reached and shows the units below it. The minute modulus uses
            // SecondsPerMinute, which equals 60 minutes per hour. Example: 90061 gives 1 day, 1
            // hour, 1 minute, 1 second, each padded to two digits.
            if (seconds < SecondsPerMinute)
            {
                return string.Format("{0:D2}秒", seconds % SecondsPerMinute);
            }

            if (seconds < SecondsPerHour)
            {
                return string.Format("{0:D2}分{1:D2}秒",
                    seconds / SecondsPerMinute,
                    seconds % SecondsPerMinute);
            }

            if (seconds < SecondsPerDay)
            {
                return string.Format("{0:D2}时{1:D2}分{2:D2}秒",
                    seconds / SecondsPerHour,
                    (seconds / SecondsPerMinute) % SecondsPerMinute, seconds % SecondsPerMinute);
            }

            return string.Format("{0:D2}天{1:D2}时{2:D2}分{3:D2}秒", seconds / SecondsPerDay,
                (seconds / SecondsPerHour) % HoursPerDay,
                (seconds / SecondsPerMinute) % SecondsPerMinute, seconds % SecondsPerMinute);
        }

        public static string GetDayHourMinuteSecondFormat(long seconds)
        {
            // Always shows all four units, so 125 gives zero days and zero hours, then 02 minutes
            // and 05 seconds.
            return string.Format("{0:D2}天{1:D2}时{2:D2}分{3:D2}秒", seconds / SecondsPerDay,
                (seconds / SecondsPerHour) % HoursPerDay,
                (seconds / SecondsPerMinute) % SecondsPerMinute, seconds % SecondsPerMinute);
        }

        public static string GetTimeDayHourMinuteSecondFormat(long seconds)
        {
            // Under an hour the form is MM:SS, under a day HH:MM:SS, and otherwise an unpadded day
            // count, the day suffix, then HH:MM:SS; 90061 gives 1, the suffix, and 01:01:01.
            if (seconds < SecondsPerHour)
            {
                return string.Format("{0:D2}:{1:D2}",
                    (seconds / SecondsPerMinute) % SecondsPerHour,
                    seconds % SecondsPerMinute);
            }
            if (seconds < SecondsPerDay)
            {
                return string.Format("{0:D2}:{1:D2}:{2:D2}",
                    seconds / SecondsPerHour,
                    (seconds / SecondsPerMinute) % SecondsPerMinute, seconds % SecondsPerMinute);
            }

            return string.Format("{0}天{1:D2}:{2:D2}:{3:D2}", seconds / SecondsPerDay,
                (seconds / SecondsPerHour) % HoursPerDay,
                (seconds / SecondsPerMinute) % SecondsPerMinute, seconds % SecondsPerMinute);
        }

        public static string GetTimeMonthDayFormat(long timestamp)
        {
            // Month and day of the local date that the timestamp maps to.
            var utcDateTime = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D2}月{1:D2}日", utcDateTime.Month, utcDateTime.Day);
        }

        public static string GetTimeMonthDayHourMinuteFormat(long timestamp)
        {
            var utcDateTime = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D2}-{1:D2} {2:D2}:{3:D2}", utcDateTime.Month, utcDateTime.Day, utcDateTime.Hour, utcDateTime.Minute);
        }

        public static string GetTimeMonthDayHourMinuteSecondFormat(long timestamp)
        {
            var utcDateTime = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D2}-{1:D2} {2:D2}:{3:D2}:{4:D2}", utcDateTime.Month, utcDateTime.Day,
                utcDateTime.Hour, utcDateTime.Minute, utcDateTime.Second);
        }

        public static string GetTimeYearMonthDayHourMinuteSecondFormat(long timestamp)
        {
            var utcDateTime = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D4}年 {1:D2}月{2:D2}日{3:D2}时{4:D2}分{5:D2}秒", utcDateTime.Year, utcDateTime.Month, utcDateTime.Day, utcDateTime.Hour,
                utcDateTime.Minute, utcDateTime.Second);
        }

        public static string GetTimeFormat(long seconds, string format)
        {
            if (seconds < 0) return string.Empty;

            // Adds the seconds to DateTime's zero value, the start of year 1, so HH:mm:ss renders
            // 3661 as 01:01:01. A day or more also advances the date fields, which such a pattern
            // does not show.
            DateTime date = new DateTime();
            date = date.AddSeconds(seconds);
            return date.ToString(format);
        }

        public string GetRoughTime(float timeInSeconds, float minShowTime = int.MaxValue, float maxShowTime = int.MaxValue)
        {
            // int.MaxValue marks each bound as unset; otherwise the value is clamped to at most
            // maxShowTime and at least minShowTime.
            var secondsAge = MathUtils.IsEqual(maxShowTime, int.MaxValue) ? timeInSeconds : Math.Min(timeInSeconds, maxShowTime);
            secondsAge = MathUtils.IsEqual(minShowTime, int.MaxValue) ? secondsAge : Math.Max(secondsAge, minShowTime);

            TextDictType type;
            // Buckets the value by size and rescales it to that unit, then floors it: 5400 s
            // becomes 1.5 h and shows as 1 with the hour name from TextDict.
            if (secondsAge < MinRoughTimeAgo)
            {
                type = TextDictType.SecondsName;
            }
            else if (secondsAge < SecondsPerHour)
            {
                type = TextDictType.MinuteName;
                secondsAge *= MinutesPerSecond;
            }
            else if (secondsAge < SecondsPerDay)
            {
                type = TextDictType.HourName;
                secondsAge *= HoursPerSecond;
            }
            else if (secondsAge < SecondsPerWeek)
            {
                type = TextDictType.DayName;
                secondsAge *= DaysPerSecond;
            }
            else
            {
                type = TextDictType.WeekName;
                secondsAge *= WeeksPerSecond;
            }

            return StringUtils.LinkText(Math.Floor(secondsAge).ToString(System.Globalization.CultureInfo.InvariantCulture), ManagerMediator.TextDict.GetString(type));
        }

        public string GetRoughTimeAgo(float timeInSeconds, float minShowTime = MinRoughTimeAgo,
            float maxShowTime = MaxRoughTimeAgo)
        {
            // Defaults clamp to between 60 s and three days. 30 s is raised to 60, which lands in
            // the minute bucket and reads as 1 minute, and anything older reads as 3 days. The
            // result fills the TimeAgo template.
            return ManagerMediator.TextDict.GetString(TextDictType.TimeAgo, GetRoughTime(timeInSeconds, minShowTime, maxShowTime));
        }

        public const float MaxRoughTimeAgo = 259200f; //60s * 60m * 24h * 3d = 3day
        public const float MinRoughTimeAgo = SecondsPerMinute; //60s * 1m = 60s

        #region 时间相关的方法
        //格式化时间，e.g. xx:xx
        public static string GetUniformedTimeString(int mTime)
        {
            // Splits seconds into parts with no zero padding: 3725 yields 1, 2 and 5 with colon
            // separators, while 125 omits the hour and yields 2 and 5.
            _temptimesec = mTime % 60;
            _temptimemin = mTime / 60;
            _temptimehour = _temptimemin / 60;
            _temptimemin = _temptimemin % 60;
            if (_temptimehour > 0)
            {
                return StringUtils.LinkText(_temptimehour.ToString(), ":", _temptimemin.ToString(), ":", _temptimesec.ToString());
            }
            return StringUtils.LinkText(_temptimemin.ToString(), ":", _temptimesec.ToString());
        }

        public static long GetSecendTimesByDays(int days)
        {
            // SecondsPerDay is a long, so the product is computed in long rather than int.
            return days * SecondsPerDay;
        }

        public long GetAfterTargetTime(long time)
        {
            // The offset is added directly to ServerTime, which is in milliseconds.
            return ServerTime + time;
        }

        public int GetServerKaiFuDays()
        {
            return 0;
        }
        #endregion
        #endregion
    }
}
