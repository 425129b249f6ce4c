/*
 * Checks how GatewaySchedule turns its month, day, hour and minute fields into a schedule type and
 * display text. It also checks how repeat intervals are read from the hour list and how weekday
 * and month lists are validated. Parsed values are cached, so a changed field is seen only after
 * ClearParsedValues.
 */
using System.Globalization;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class GatewayScheduleTests
    {
        private static GatewaySchedule Schedule(string months, string daysOfMonth, string daysOfWeek, string hours, string minutes, string locale = "en-GB")
        {
            return new GatewaySchedule { Months = months, DaysOfMonth = daysOfMonth, DaysOfWeek = daysOfWeek, Hours = hours, Minutes = minutes, BrowserLocale = locale };
        }

        [Fact]
        public void ScheduleTypeAndTextFollowTheFields()
        {
            // Weekdays with a single hour give a once-daily schedule. Day 2 is Monday, so
            // numbering starts at Sunday = 1.
            var once = Schedule("", "", "2,Wed", "9", "5");
            Assert.Equal(ScheduleType.ExecuteOnce, once.TaskScheduleType);
            Assert.True(once.OnceDailySchedule);
            Assert.Equal("Mon,Wed at 09:05", once.DisplaySchedule);

            // All seven weekdays collapse to Daily.
            Assert.Equal("Daily at 21:30", Schedule("", "", "1,2,3,4,5,6,7", "21", "30").DisplaySchedule);

            // No day fields and evenly spaced hours make a periodic schedule: 1, 9 and 17 are 3
            // runs, 8 hours apart, from the first hour.
            var periodic = Schedule("", "", "", "1,9,17", "0");
            Assert.Equal(ScheduleType.Periodic, periodic.TaskScheduleType);
            Assert.Equal("3 times from 01:00, every 8 hours", periodic.DisplaySchedule);

            // Any month or day-of-month value makes the schedule Advanced, and it is listed field
            // by field.
            var byMonthDay = Schedule("1,6", "15", "", "3", "0");
            Assert.Equal(ScheduleType.Advanced, byMonthDay.TaskScheduleType);
            Assert.Equal("Months 1,6, days of month 15, hours 3, minutes 0", byMonthDay.DisplaySchedule);

            var byWeekDay = Schedule("jan", "", "mon", "1,2", "0,30");
            Assert.True(byWeekDay.AdvancedSchedule);
            Assert.Equal("Months jan, days of week mon, hours 1,2, minutes 0,30", byWeekDay.DisplaySchedule);
        }

        [Fact]
        public void TimeIsShownInTheShortTimeOfTheLocale()
        {
            // CurrentCulture is shared by everything on the thread, so it is restored in finally
            // even when an assertion fails.
            var previous = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                string us = Schedule("", "", "1", "14", "7", "en-US").TimeDisplay;
                // StartsWith and EndsWith allow for the space before PM differing between
                // globalization data sets.
                Assert.StartsWith("2:07", us);
                Assert.EndsWith("PM", us);
                Assert.Equal("14:07", Schedule("", "", "1", "14", "7", "de-DE").TimeDisplay);
                // TimeOfDay uses only the first hour and the first minute, here 14 and 07.
                Assert.Equal("14:07", Schedule("", "", "1", "14,20", "07,30").TimeOfDay);
                // Blank hours and minutes read as midnight.
                Assert.Equal("00:00", Schedule("", "", "1", " ", "").TimeDisplay);
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }
        }

        [Fact]
        public void RepeatIntervalAndCountComeFromTheHours()
        {
            var periodic = Schedule("", "", "", "2,6,10,14,18,22", "0");
            // Hours 2 to 22 in steps of 4 give an interval of 4 and six runs, and 24 / 4 = 6
            // matches the maximum count.
            Assert.Equal(4, periodic.RepeatInterval);
            Assert.Equal(6, periodic.RepeatCount);
            Assert.Equal(6, periodic.MaxRepeatCount);

            var single = Schedule("", "", "1", "2", "0");
            // A single hour has neither a repeat interval nor a repeat count.
            Assert.Null(single.RepeatInterval);
            Assert.Null(single.RepeatCount);
            Assert.Equal(1, single.MaxRepeatCount);

            // The interval is cached, so it stays 4 until ClearParsedValues, after which 0,12
            // gives 12.
            periodic.Hours = "0,12";
            Assert.Equal(4, periodic.RepeatInterval);
            periodic.ClearParsedValues();
            Assert.Equal(12, periodic.RepeatInterval);
        }

        [Fact]
        public void WeekDaysAndMonthsAreCheckedItemByItem()
        {
            var schedule = new GatewaySchedule();

            // Names are accepted in any case alongside numbers 1 to 7, and on failure err receives
            // the first bad item.
            Assert.True(schedule.IsValidWeekDay("Mon,7,sun", out string err));
            Assert.Equal(string.Empty, err);
            Assert.False(schedule.IsValidWeekDay("mon,8", out err));
            Assert.Equal("8", err);

            Assert.True(schedule.IsValidMonth("JAN,12,dec", out err));
            Assert.False(schedule.IsValidMonth("1,13,feb", out err));
            Assert.Equal("13", err);
        }
    }
}
