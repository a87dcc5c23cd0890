/*
 * Tests for the time-capture services, run through the same Autofac modules the server uses. The
 * constructor builds the container and seeds employee 7. Each test then writes work times for that
 * employee on one day and reads them back through the read-model facades or ITimeCaptureService.
 * xUnit creates a new class instance for each test, so the constructor runs again every time. The
 * only state a test changes directly is the shared `_permissions` object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using AutoMapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using prilaZa.Common.Domain;
using prilaZa.Contract;
using prilaZa.Services;
using prilaZa.time.Contract;
using prilaZa.time.Domain;
using Xunit;

namespace prilaZa.Tests
{
    /// <summary>
    /// The server's domain and data parts, joined by their Autofac modules as the server joins
    /// them, on TimeCaptureContext's in-memory store.
    /// </summary>
    public class TimeCaptureDomainTests
    {
        /// <summary>
        /// Grants every permission except the user check, which follows UserAllowed. The same
        /// instance is registered in the container and passed to AddWorkTime, so one switch reaches
        /// both paths.
        /// </summary>
        private class Permissions : IWorkDayPermissions
        {
            /// <summary>
            /// This is a mutable public field that starts at true; only the permission test sets it
            /// to false.
            /// </summary>
            public bool UserAllowed = true;
            public bool HasDatePermission(DateTime date) => true;
            public bool HasProjectPermission(int userId, int projectId) => true;
            public bool HasUserPermission(int userId) => UserAllowed;
        }

        private class NoOptions : IOptionsReader
        {
            /// <summary>
            /// Returns the caller's default for every option, so the services run on their fallback
            /// values.
            /// </summary>
            public T GetOption<T>(string optionName, T defaultValue) => defaultValue;
        }

        private static readonly DateTime Day = new DateTime(2019, 5, 6);
        private readonly Permissions _permissions = new Permissions();
        private readonly IContainer _container;

        public TimeCaptureDomainTests()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new DataLayer.ModuleInitializer
            {
                Configuration = new ConfigurationBuilder().Build(),
                LoggerFactory = NullLoggerFactory.Instance
            });
            builder.RegisterModule(new prilaZa.DataAccess.ModuleInitializer());
            builder.RegisterModule(new prilaZa.time.ModuleInitializer());
            builder.RegisterType<Session>().As<ISession>();
            builder.RegisterType<CalendarService>().As<ICalendarService>();
            builder.RegisterType<HardcodedHolidaySource>().As<IHolidaySource>();
            // Builds the mapper from a MapperConfiguration that the container must already hold.
            // If none is registered, resolving IMapper fails.
            builder.Register<IMapper>(c => new Mapper(c.Resolve<MapperConfiguration>()));
            builder.RegisterInstance(new NoOptions()).As<IOptionsReader>();
            // The instance is registered rather than the type, so changes to UserAllowed during a
            // test reach every resolved service.
            builder.RegisterInstance(_permissions).As<IWorkDayPermissions>();
            _container = builder.Build();

            var context = _container.Resolve<DataLayer.TimeCaptureContext>();
            // The statistics test depends on WorkHoursPerDay = 8 and Region = "Bayern" to get its
            // nominal hours.
            context.Employees.Add(new DataLayer.Employee { EmployeeId = 7, FirstName = "Anna", WorkHoursPerDay = 8, Country = "Deutschland", Region = "Bayern" });
            context.SaveChanges();
        }

        /// <summary>
        /// Duration is derived from the two hours. For example, WorkTime(8, 12) gives 08:00 to
        /// 12:00 on Day, lasting 4 h, on project 3.
        /// </summary>
        private WorkTimeDetail WorkTime(int beginHour, int endHour, int projectId = 3) => new WorkTimeDetail
        {
            Date = Day, Begin = Day.AddHours(beginHour), End = Day.AddHours(endHour),
            Duration = TimeSpan.FromHours(endHour - beginHour), ProjectId = projectId
        };

        /// <summary>
        /// Resolves the service again on every access instead of holding one instance.
        /// </summary>
        private ITimeCaptureService Service => _container.Resolve<ITimeCaptureService>();

        [Fact]
        public void WorkTimesAreSavedThroughSessionAndReadBackWithTheDaysTotals()
        {
            var session = _container.Resolve<ISession>();
            session.Add(WorkDayAggregate.Create(AggregateId.FromValue(7), Day));
            session.Commit();
            // The day's id is known only after the commit, so it is read back from the read model.
            var dayId = _container.Resolve<IWorkDayReadModelFacade>().FindDay(7, Day).Id;

            // A fresh session is used for the second unit of work; `.Result` blocks until the
            // aggregate has loaded.
            session = _container.Resolve<ISession>();
            var aggregate = session.Get<WorkDayAggregate>(AggregateId.FromValue(dayId)).Result;
            aggregate.AddWorkTime(Day, Day.AddHours(8), Day.AddHours(12), TimeSpan.FromHours(4), 3, 0, 0, 0, 0, "Plan", "", 0, _permissions);
            // This is the project-0 entry. The asserts below expect it to count as break (0.5 h),
            // while the project-3 entry counts as work (4 h).
            aggregate.AddWorkTime(Day, Day.AddHours(12), Day.AddHours(12.5), TimeSpan.FromHours(0.5), 0, 0, 0, 0, 0, "", "", 0, _permissions);
            session.Add(aggregate);
            session.Commit();

            var day = _container.Resolve<IWorkDayReadModelFacade>().FindDay(7, Day);
            Assert.Equal(2, day.WorkTimes.Count);
            Assert.Equal(TimeSpan.FromHours(4), day.WorkDuration.TimeOfDay);
            Assert.Equal(TimeSpan.FromHours(0.5), day.BreakDuration.TimeOfDay);
            Assert.Equal(TimeSpan.FromHours(8), day.WorkBegin.Value.TimeOfDay);
            Assert.Equal(TimeSpan.FromHours(12.5), day.WorkEnd.Value.TimeOfDay);

            // Keeps the Id of the 08:00 entry, so the update moves that entry to 13:00 to 17:00
            // rather than adding a new one.
            var workTime = WorkTime(13, 17);
            workTime.Id = day.WorkTimes.Single(w => w.Begin.Value.TimeOfDay == TimeSpan.FromHours(8)).Id;
            Service.UpdateWorkTime(dayId, workTime);
            Assert.Equal(13, Service.GetWorkTime(workTime.Id).Begin.Value.Hour);

            // Once the project entry is deleted, only the break is left: work drops to 0 and the
            // total is 0.5 h.
            Service.DeleteWorkTime(dayId, workTime.Id);
            day = Service.GetWorkDay(7, Day);
            Assert.Single(day.WorkTimes);
            Assert.Equal(TimeSpan.Zero, day.WorkDuration.TimeOfDay);
            Assert.Equal(TimeSpan.FromHours(0.5), day.TotalDuration.TimeOfDay);
        }

        [Fact]
        public void OverlappingEntriesAndMoreThan24HoursAreRefused()
        {
            var dayId = Service.CreateWorkDayIfNotExists(7, Day);
            Assert.Equal(dayId, Service.CreateWorkDayIfNotExists(7, Day));
            Service.InsertWorkTime(dayId, WorkTime(8, 12));

            // 11 to 13 overlaps 8 to 12. The next insert, 12 to 13, only touches the end of the
            // earlier entry and is accepted.
            Assert.Throws<PeriodOverlappingException>(() => Service.InsertWorkTime(dayId, WorkTime(11, 13)));
            Service.InsertWorkTime(dayId, WorkTime(12, 13));
            // The 5 h already stored plus 20 h comes to 25 h, which is more than 24.
            Assert.Throws<DailyHoursExceededException>(() => Service.InsertWorkTime(dayId,
                new WorkTimeDetail { Date = Day, Duration = TimeSpan.FromHours(20), ProjectId = 3 }));
            // Neither refused insert was stored.
            Assert.Equal(2, Service.GetWorkDay(7, Day).WorkTimes.Count);
        }

        [Fact]
        public void AnEmployeeWithoutPermissionChangesNothing()
        {
            var dayId = Service.CreateWorkDayIfNotExists(7, Day);
            // Permission is withdrawn only after the day exists, so the refusals below come from
            // the permission check.
            _permissions.UserAllowed = false;

            Assert.ThrowsAny<Exception>(() => Service.InsertWorkTime(dayId, WorkTime(8, 12)));
            Assert.ThrowsAny<Exception>(() => Service.ChangeComment(dayId, "no"));
            Assert.Empty(Service.GetWorkDay(7, Day).WorkTimes);
        }

        [Fact]
        public void MonthStatisticsFollowTheCapturedHours()
        {
            var dayId = Service.CreateWorkDayIfNotExists(7, Day);
            Service.InsertWorkTime(dayId, WorkTime(8, 14));

            var statistics = _container.Resolve<IStatisticReadModelFacade>().GetMonthStatistics(7, Day);
            // May 2019 in Bayern: 23 weekdays less 1 May, Ascension (30 May) = 21 working days.
            Assert.Equal(TimeSpan.FromHours(21 * 8), statistics.NominalHours);
            Assert.Equal(TimeSpan.FromHours(6), statistics.ActualHours);
            // 6 h actual minus 168 h nominal gives -162 h.
            Assert.Equal(TimeSpan.FromHours(6 - 21 * 8), statistics.DiffHours);
        }
    }
}
