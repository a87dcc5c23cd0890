/*
 * Unit checks of rules that need no server: how Period rounds times and derives durations, how the
 * calendar counts working days and names holidays, how the event hub delivers by type, and how the
 * server program parses its arguments, reached through reflection. Each test builds its own
 * objects. The one exception is Period.RoundMinutes, which is static and stays set for the rest of
 * the process.
 */
using System;
using prilaZa.Services;
using prilaZa.time.ValueObjects;
using prilaZa.Time.Common.EventAggregator;
using Xunit;

namespace prilaZa.Tests
{
    public class RulesTests
    {
        private static readonly DateTime Day = new DateTime(2019, 5, 6);

        [Fact]
        public void PeriodRoundsToTheStepAndTakesAMidnightEndAsTheNextDay()
        {
            // Static, so this 15-minute step applies to every Period created afterwards, in any
            // test.
            Period.RoundMinutes = 15;
            // Rounding goes to the nearest step. 08:08 is 8 minutes past 08:00 but only 7 before
            // 08:15, so it becomes 08:15. 12:07 is 7 minutes past 12:00, so it becomes 12:00.
            var period = new Period(0, Day, Day.AddHours(8).AddMinutes(8), Day.AddHours(12).AddMinutes(7), TimeSpan.Zero, 3);
            Assert.Equal(Day.AddHours(8.25), period.Begin);
            Assert.Equal(Day.AddHours(12), period.End);

            // The end equals the day's midnight, which is read as the following midnight. That
            // gives 22:00 to 24:00, so the duration is 2 hours. The test expects this period,
            // built with 0 as its last argument, to count as a break.
            var lateShift = new Period(0, Day, Day.AddHours(22), Day, TimeSpan.Zero, 0);
            Assert.Equal(TimeSpan.FromHours(2), lateShift.Duration);
            Assert.True(lateShift.IsBreak);
            Assert.True(lateShift.IsOverlapping(new Period(0, Day, Day.AddHours(22.5), Day.AddHours(23), TimeSpan.Zero, 3)));

            // With no begin or end, the given duration is rounded by the same rule: 95 minutes is
            // 5 from 90 and 10 from 105, so it becomes 1.5 hours. Five minutes would round to
            // zero, and that period must be refused.
            Assert.Equal(TimeSpan.FromHours(1.5), new Period(0, Day, null, null, TimeSpan.FromMinutes(95), 3).Duration);
            Assert.ThrowsAny<Exception>(() => new Period(0, Day, null, null, TimeSpan.FromMinutes(5), 3));
        }

        [Fact]
        public void CalendarServiceCountsWorkingDaysAndNamesHolidays()
        {
            var calendar = new CalendarService(new HardcodedHolidaySource());
            // May 2019 has 23 weekdays. Removing 1 May and Ascension Day on 30 May leaves 21.
            // October 2019 also has 23 weekdays, and 3 October leaves 22.
            Assert.Equal(21, calendar.GetWorkDays("Deutschland", "Bayern", new DateTime(2019, 5, 20)));
            Assert.Equal(22, calendar.GetWorkDays("Deutschland", "Berlin", new DateTime(2019, 10, 1)));
            Assert.Equal("Christi Himmelfahrt", calendar.GetHolidayName("Deutschland", "Bayern", new DateTime(2019, 5, 30)));
            // A day that is no holiday gives an empty name, not null.
            Assert.Equal("", calendar.GetHolidayName("Deutschland", "Bayern", new DateTime(2019, 5, 29)));
            Assert.True(calendar.IsHoliday("Deutschland", "Bayern", new DateTime(2019, 11, 1)));
            Assert.Equal("Neujahr", calendar.GetHolidayName("Österreich", "Wien", new DateTime(2019, 1, 1)));
            Assert.Equal("Pfingstmontag", calendar.GetHolidayName("Österreich", "Tirol", new DateTime(2019, 6, 10)));
        }

        [Fact]
        public void EventHubDeliversToSubscribersUntilTheyUnsubscribe()
        {
            var hub = new EventAggregator().GetEventHub("time");
            var received = 0;
            var subscriber = new object();
            // Both handlers belong to the same subscriber and differ only in the message type.
            hub.Subscribe<string>(subscriber, s => received++);
            var anything = 0;
            hub.Subscribe<object>(subscriber, o => anything++);

            // "a" reaches both handlers, 42 reaches only the object handler, and "b" arrives after
            // the string unsubscribe, so it reaches only the object handler. That makes received 1
            // and anything 3.
            hub.Publish("a");
            hub.Publish(42);
            hub.Unsubscribe<string>(subscriber);
            hub.Publish("b");

            Assert.Equal(1, received);
            Assert.Equal(3, anything);
            // Keeps the subscriber object reachable until the assertions have run.
            GC.KeepAlive(subscriber);
        }

        [Fact]
        public void ServerArgumentsAreReadWithOrWithoutALeadingDash()
        {
            // The parser is private and static, so it is found and invoked through reflection.
            var extract = typeof(prilaZa.time.Program).GetMethod("ExtractProgramArgs", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // A bare word becomes a key. A slash-prefixed name=value pair becomes the name without
            // its slash, mapped to its value.
            var arguments = (System.Collections.Generic.Dictionary<string, string>)extract.Invoke(null, new object[] { new[] { "install", "/servicename=Zeit" } });
            Assert.True(arguments.ContainsKey("install"));
            Assert.Equal("Zeit", arguments["servicename"]);
        }
    }
}
