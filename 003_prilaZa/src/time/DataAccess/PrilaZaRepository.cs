/*
 * Persists and rebuilds work-day aggregates on a relational store instead of an event store.
 * Loading reads a Day row with its Hours and turns it into a synthetic event history that a new
 * aggregate replays. Saving takes the aggregate's uncommitted events and hands each one, with this
 * repository and the name Save, to DynamicInvoker; the private Save overloads each take one event
 * type and write that change to the Day and Hour rows. Some of these overloads also refresh the
 * month statistics read model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using DataLayer;
using prilaZa.Common.Domain;
using prilaZa.Common.Domain.Exception;
using prilaZa.Common.Domain.Factories;
using prilaZa.Common.Events;
using prilaZa.Common.Infrastructure;
using prilaZa.time.Contract;
using prilaZa.time.Events;
using Microsoft.EntityFrameworkCore;

namespace prilaZa.time.DataAccess
{
    public class PrilaZaRepository : IRepository
    {
        private readonly TimeCaptureContext _context;
        private readonly IMapper _mapper;
        private readonly IStatisticReadModelUpdater _statisticsUpdater;

        public PrilaZaRepository(TimeCaptureContext context, IMapper mapper,
            IStatisticReadModelUpdater statisticsUpdater)
        {
            _context = context;
            _mapper = mapper;
            _statisticsUpdater = statisticsUpdater;
        }

        /// <summary>
        /// The aggregate type is chosen by its class name; only WorkDayAggregate is loaded, so for
        /// any other T the task completes with null.
        /// </summary>
        public Task<T> Get<T>(AggregateId aggregateId, CancellationToken cancellationToken = default(CancellationToken))
            where T : AggregateRoot
        {
            var typeName = typeof(T).Name;
            AggregateRoot aggregate = null;
            if (typeName == "WorkDayAggregate")
            {
                aggregate = LoadWorkDayAggregate<T>(aggregateId, cancellationToken);
            }

            return Task.FromResult((T) aggregate);
        }

        public Task Save<T>(T aggregate, int? expectedVersion = null,
            CancellationToken cancellationToken = default(CancellationToken)) where T : AggregateRoot
        {
            // The expectedVersion argument is not read; events are applied one by one in the order
            // the aggregate returns them, each overload calling SaveChanges itself.
            var events = aggregate.FlushUncommittedChanges();
            foreach (var e in events)
            {
                DynamicInvoker.Invoke(this, "Save", new object[] {e});
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// A missing id becomes 0, so a work time with no project is replayed with project id 0.
        /// </summary>
        private int ToInt(int? value)
        {
            if (value.HasValue)
            {
                return value.Value;
            }

            return 0;
        }

        private float ToFloat(float? value)
        {
            if (value.HasValue)
            {
                return value.Value;
            }

            return 0;
        }

        private Day FindDay(int workDayId)
        {
            return _context.Days.Include(d => d.Hours)
                .FirstOrDefault(d => d.Id == workDayId);
        }

        /// <summary>
        /// The history is numbered from 1: the created event gets version 1, the begin/end event 2,
        /// and each hour the next number, so a day with two hours yields versions 1 to 4. A missing
        /// day raises AggregateNotFoundException for the requested type.
        /// </summary>
        private AggregateRoot LoadWorkDayAggregate<T>(AggregateId aggregateId,
            CancellationToken cancellationToken = default(CancellationToken))
            where T : AggregateRoot
        {
            var day = FindDay(aggregateId.IntValue);
            if (day == null)
            {
                throw new AggregateNotFoundException(typeof(T), aggregateId);
            }

            var version = 1;

            var events = new List<IEvent>();
            events.Add(new WorkDayCreatedEvent(AggregateId.FromValue(day.Id), AggregateId.FromValue(day.EmployeeId),
                day.Date) {Version = version});
            version++;

            events.Add(new WorkDayBeginEndChangedEvent(AggregateId.FromValue(day.Id), ConvertToDateTime(day.TotalBegin),
                ConvertToDateTime(day.TotalEnd)) {Version = version});
            foreach (var hour in day.Hours)
            {
                version++;
                events.Add(new WorkTimeCreatedEvent(AggregateId.FromValue(hour.DayId),
                    EntityId.FromValue(hour.HourId), day.Date, ConvertToDateTime(hour.Begin),
                    ConvertToDateTime(hour.End), hour.Duration, ToInt(hour.ProjectId), ToInt(hour.SubProjectId),
                    ToInt(hour.ServicePhaseId), ToInt(hour.TradeId), ToInt(hour.OperationId), hour.Description,
                    hour.Destination,
                    ToFloat(hour.Kilometer)) {Version = version});
            }

            var aggregate = AggregateFactory.CreateAggregate<T>();
            aggregate.LoadFromHistory(events);
            return aggregate;
        }

        /// <summary>
        /// A stored time of day is placed on DateTime.MinValue's date, so 08:30 becomes 0001-01-01
        /// 08:30; null gives new DateTime(), which equals a stored 00:00.
        /// </summary>
        private DateTime ConvertToDateTime(TimeSpan? timeSpan)
        {
            if (timeSpan.HasValue)
            {
                return DateTime.MinValue.Add(timeSpan.Value);
            }

            return new DateTime();
        }

        private void Save(WorkDayCreatedEvent e)
        {
            var day = new Day
            {
                EmployeeId = e.EmployeeId.IntValue,
                Date = e.Date
            };
            _context.Days.Add(day);
            // SaveChanges has to run before the next line so the database-generated key is present
            // on day.Id.
            _context.SaveChanges();

            // The generated key is written into the event's id object, so any code holding that
            // same object sees the stored day id.
            e.Id.Value = day.Id;

            _statisticsUpdater.UpdateMonthStatistics(day.Id);
        }

        private void Save(WorkDayBeginEndChangedEvent e)
        {
            var day = FindDay(e.Id.IntValue);
            _mapper.Map(e, day);
            _context.SaveChanges();
        }

        /// <summary>
        /// Unlike the begin/end change, an update also recomputes the month statistics for that
        /// day.
        /// </summary>
        private void Save(WorkDayUpdatedEvent e)
        {
            var day = FindDay(e.Id.IntValue);
            _mapper.Map(e, day);
            _context.SaveChanges();

            _statisticsUpdater.UpdateMonthStatistics(e.Id.IntValue);
        }

        private void Save(WorkDayCommentChanged e)
        {
            var day = FindDay(e.Id.IntValue);
            day.Comment = e.Comment;
            _context.SaveChanges();
        }

        private void Save(WorkTimeCreatedEvent e)
        {
            var day = FindDay(e.Id.IntValue);
            var hour = _mapper.Map<Hour>(e);
            day.Hours.Add(hour);
            _context.SaveChanges();
        }

        private void Save(WorkTimeUpdatedEvent e)
        {
            var day = FindDay(e.Id.IntValue);
            // First throws InvalidOperationException when the day has no hour with this id; Hours
            // is populated because FindDay includes it.
            var hour = day.Hours.First(h => h.HourId == e.WorkTimeId.IntValue);

            _mapper.Map(e, hour);
            _context.SaveChanges();
        }

        private void Save(WorkTimeDeletedEvent e)
        {
            var day = FindDay(e.Id.IntValue);
            var hour = day.Hours.First(h => h.HourId == e.WorkTimeId.IntValue);
            day.Hours.Remove(hour);
            _context.SaveChanges();
        }
    }
}
