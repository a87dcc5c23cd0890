/*
 * Event-sourced aggregate for one employee's work day. Each command checks permissions through
 * IWorkDayPermissions, validates the change against a copy of the stored periods, and then raises
 * events through ApplyChange. The private Apply handlers at the end are the only code that assigns
 * the day's fields or changes _periods. Because commands work on a copy, a change rejected for
 * overlap, a missing entry or the 24-hour limit leaves state untouched. Every work-time command
 * ends with the same three events: the entry event, the recalculated durations, and the day bounds
 * computed by Recalculate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prilaZa.Common.Domain;
using prilaZa.Common.Events;
using prilaZa.time.Contract;
using prilaZa.time.Events;
using prilaZa.time.ValueObjects;

namespace prilaZa.time.Domain {
    public class WorkDayAggregate : AggregateRoot {
        private int EmployeeId { get; set; }
        private DateTime Date { get; set; }
        private DateTime? Begin { get; set; }
        private DateTime? End { get; set; }
        private string Comment { get; set; }

        /// <summary>
        /// Entries are matched by WorkTimeId through RemovePeriod, which removes only the first
        /// match.
        /// </summary>
        private List<Period> _periods { get; } = new List<Period>();

        private WorkDayAggregate(AggregateId employeeId, DateTime date) {
            // Rejects a missing id, and an id whose integer and GUID parts are both empty; either
            // part being set is enough.
            if (employeeId == null || employeeId.Value == null || (employeeId.IntValue==0 && employeeId.GuidValue==Guid.Empty )) {
                throw new ArgumentException("employeeId must not be null");
            }
            Id = AggregateId.FromValue(0);
            ApplyChange(new WorkDayCreatedEvent(Id, employeeId, date));
        }

        public static WorkDayAggregate Create(AggregateId employeeId, DateTime date) {
            return new WorkDayAggregate(employeeId, date);
        }

        public WorkDayAggregate() {
        }

        /// <summary>
        /// Permissions are checked against the day's stored Date, and a denial throws a plain
        /// Exception. The event is raised even when the values are unchanged, and the next
        /// work-time command replaces these bounds with those from Recalculate.
        /// </summary>
        public void ChangeBeginEnd(DateTime? begin, DateTime? end, IWorkDayPermissions workDayPermissions) {

            //Permission
            if (!workDayPermissions.HasDatePermission(Date)) {
                throw new Exception();
            }
            if (!workDayPermissions.HasUserPermission(EmployeeId)) {
                throw new Exception();
            }

            ApplyChange(new WorkDayBeginEndChangedEvent(Id, begin, end));
        }

        /// <summary>
        /// No event is raised when the comment equals the current one, so repeating the same text
        /// adds nothing to the stream.
        /// </summary>
        public void ChangeComment(string comment, IWorkDayPermissions workDayPermissions) {

            //Permission
            if (!workDayPermissions.HasDatePermission(Date)) {
                throw new Exception();
            }
            if (!workDayPermissions.HasUserPermission(EmployeeId)) {
                throw new Exception();
            }

            if (Comment != comment) {
                ApplyChange(new WorkDayCommentChanged(Id, comment));
            }
        }

        /// <summary>
        /// Checks run in order: day and user rights, then project rights only for a nonzero project
        /// (project 0 marks a break, see Period.IsBreak), then overlap and the daily limit on a
        /// copy. No event is raised until all of them pass.
        /// </summary>
        public void AddWorkTime(DateTime date, DateTime? begin, DateTime? end,
            TimeSpan duration, int projectId, int subProjectId, int servicePhaseId,
            int tradeId, int operationId, string description, string destination, float kilometer, IWorkDayPermissions workDayPermissions) {

            //Permission
            if (!workDayPermissions.HasDatePermission(Date)) {
                throw new Exception();
            }
            if (!workDayPermissions.HasUserPermission(EmployeeId)) {
                throw new Exception();
            }
            if (projectId != 0) {
                if (!workDayPermissions.HasProjectPermission(EmployeeId, projectId)) {
                    throw new Exception();
                }
            }



            // The raw duration must be non-zero even when begin and end are given, because this
            // check runs before Period derives the duration from the times.
            if (duration == TimeSpan.Zero) {
                throw new ArgumentException();
            }

            List<Period> periods = _periods.ToList();

            // Period rounds the times and can still throw when the rounded duration is zero.
            Period newPeriod = new Period(0, date, begin, end, duration, projectId);

            // Is there a period overlapping?
            if (GetOverlappingWorkTimes(periods, newPeriod).Count != 0 ) {
                // Unable to insert
                throw new PeriodOverlappingException();
            }
            // The new period goes only into the copy; Recalculate then applies the 24-hour limit
            // to the combined list and derives the day's bounds.
            periods.Add(newPeriod);
            WorkDaySummary workDaySummary = Recalculate(periods);

            // The event carries the rounded Begin, End and Duration from newPeriod, not the raw
            // arguments.
            ApplyChange(new WorkTimeCreatedEvent(Id, EntityId.FromValue(0), date, newPeriod.Begin,
                newPeriod.End, newPeriod.Duration, projectId, subProjectId, servicePhaseId, tradeId, operationId,
                description, destination, kilometer));
            ApplyChange(new WorkDayUpdatedEvent(Id, workDaySummary.WorkDuration, workDaySummary.BreakDuration, workDaySummary.TotalDuration));
            // This replaces any begin and end set through ChangeBeginEnd with the bounds computed
            // from the entries.
            ApplyChange(new WorkDayBeginEndChangedEvent(Id, workDaySummary.WorkBegin, workDaySummary.WorkEnd));
        }

        /// <summary>
        /// Replaces an entry by id. The old version is removed from the copy before the overlap
        /// check, so the entry is not reported as overlapping itself. There is no explicit
        /// zero-duration check here; Period rejects a duration that rounds to zero. An unknown id
        /// throws from RemovePeriod.
        /// </summary>
        public void UpdateWorkTime(EntityId id, DateTime date, DateTime? begin, DateTime? end,
            TimeSpan duration, int projectId, int subProjectId, int servicePhaseId,
            int tradeId, int operationId, string description, string destination, float kilometer, IWorkDayPermissions workDayPermissions) {

            //Permission
            if (!workDayPermissions.HasDatePermission(Date)) {
                throw new Exception();
            }
            if (!workDayPermissions.HasUserPermission(EmployeeId)) {
                throw new Exception();
            }
            if (projectId != 0) {
                if (!workDayPermissions.HasProjectPermission(EmployeeId, projectId)) {
                    throw new Exception();
                }
            }

            List<Period> periods = _periods.ToList();
            Period newPeriod = new Period(id.IntValue, date, begin, end, duration, projectId);

            RemovePeriod(periods, id);

            // Is there a period overlapping?
            if (GetOverlappingWorkTimes(periods, newPeriod).Count != 0 ) {
                // Unable to insert
                throw new PeriodOverlappingException();
            }
            periods.Add(newPeriod);

            WorkDaySummary workDaySummary = Recalculate(periods);

            ApplyChange(new WorkTimeUpdatedEvent(Id, id, date, newPeriod.Begin,
                newPeriod.End, newPeriod.Duration, projectId, subProjectId, servicePhaseId, tradeId, operationId,
                description, destination, kilometer));
            ApplyChange(new WorkDayUpdatedEvent(Id, workDaySummary.WorkDuration, workDaySummary.BreakDuration, workDaySummary.TotalDuration));
            ApplyChange(new WorkDayBeginEndChangedEvent(Id, workDaySummary.WorkBegin, workDaySummary.WorkEnd));

        }

        /// <summary>
        /// Durations and bounds are recalculated from the remaining periods; an unknown id throws
        /// before any event is raised.
        /// </summary>
        public void DeleteWorkTime(EntityId workTimeId, IWorkDayPermissions workDayPermissions){

            //Permission
            if (!workDayPermissions.HasDatePermission(Date)) {
                throw new Exception();
            }
            if (!workDayPermissions.HasUserPermission(EmployeeId)) {
                throw new Exception();
            }

            List<Period> periods = _periods.ToList();

            RemovePeriod(periods, workTimeId);


            WorkDaySummary workDaySummary = Recalculate(periods);

            ApplyChange(new WorkTimeDeletedEvent(Id, workTimeId));
            ApplyChange(new WorkDayUpdatedEvent(Id, workDaySummary.WorkDuration, workDaySummary.BreakDuration, workDaySummary.TotalDuration));
            ApplyChange(new WorkDayBeginEndChangedEvent(Id, workDaySummary.WorkBegin, workDaySummary.WorkEnd));

        }

        /// <summary>
        /// Returning right after Remove stops the foreach from continuing over the changed list,
        /// which would throw. No match throws "worktime not found".
        /// </summary>
        private void RemovePeriod(List<Period> periods, EntityId id) {
            foreach (Period period in periods) {
                if (period.WorkTimeId == id.IntValue) {
                    periods.Remove(period);
                    return;
                }
            }
            throw new Exception("worktime not found");
        }

        /// <summary>
        /// Callers only test whether the result is empty.
        /// </summary>
        private List<Period> GetOverlappingWorkTimes(List<Period> periods, Period newPeriod) {
            List<Period> result = new List<Period>();
            foreach (Period existingPeriod in periods) {
                if (existingPeriod.IsOverlapping(newPeriod)) {
                    result.Add(existingPeriod);
                }
            }
            return result;
        }

        /// <summary>
        /// Durations are held as DateTime values whose ticks equal the TimeSpan ticks, so 8 hours
        /// becomes 08:00 on 0001-01-01.
        /// </summary>
        public class WorkDaySummary {
            public DateTime WorkBegin { get; }

            public DateTime WorkEnd { get; }

            public DateTime WorkDuration { get; }

            public DateTime BreakDuration { get; }

            public DateTime TotalDuration { get; }


            public WorkDaySummary(DateTime workBegin, DateTime workEnd, DateTime workDuration, DateTime breakDuration, DateTime totalDuration) 
            {
                WorkBegin = workBegin;
                WorkEnd = workEnd;
                WorkDuration = workDuration;
                BreakDuration = breakDuration;
                TotalDuration = totalDuration;
            }
        }

        /// <summary>
        /// Sums durations into break time (project 0) and work time, and takes the earliest begin
        /// and latest end among timed periods. Example: a 08:00–12:00 work entry and a 30-minute
        /// break give work 04:00, break 00:30 and total 04:30, with bounds 08:00 and 12:00.
        /// </summary>
        private WorkDaySummary Recalculate(IEnumerable<Period> workTimes) {
            DateTime min = DateTime.MaxValue;
            DateTime max = DateTime.MinValue;
            // if no periods with begin end exists, minMax have known state
            bool minMaxIsEmpty=true;
            TimeSpan workTime=new TimeSpan();
            TimeSpan breakTime = new TimeSpan();

            foreach (Period period in workTimes) {
                if (period.Begin != null) {
                    if (min > period.Begin.Value) {
                        min = period.Begin.Value;
                        minMaxIsEmpty = false;
                    }
                }
                if (period.End != null) {
                    if (max < period.End)
                    {
                        max = period.End.Value;
                        minMaxIsEmpty = false;
                    }
                }

                if (period.IsBreak) {
                    breakTime = breakTime.Add(period.Duration);
                } else {
                    workTime = workTime.Add(period.Duration);
                }
            }

            // Exactly 24 hours is allowed; only more throws, which aborts the command before any
            // event.
            if(workTime+breakTime>new TimeSpan(24,0,0))
            {
                throw new DailyHoursExceededException();
            }

            DateTime workDuration = new DateTime(workTime.Ticks);
            DateTime breakDuration = new DateTime(breakTime.Ticks);
            DateTime totalDuration = new DateTime(workDuration.Ticks + breakDuration.Ticks);

            // When no period has a begin or end, the sentinels are swapped to MinValue and
            // MaxValue. Each is then replaced by the stored Begin or End time of day on
            // 0001-01-01, so days with only duration entries keep their previous bounds.
            if (minMaxIsEmpty) {
                DateTime temp = min;
                min = max;
                max = temp;
                if (Begin != null) {
                    min =  DateTime.MinValue.Add(Begin.Value.TimeOfDay);
                }
                if (End != null) {
                    max = DateTime.MinValue.Add(End.Value.TimeOfDay);
                }
            }
            return new WorkDaySummary(min, max, workDuration, breakDuration, totalDuration);
        }

        //--------
        //Apply()
        //--------

        private void Apply(WorkDayCreatedEvent e) {
            // Only the integer part of the employee id is kept.
            Id = e.Id;
            EmployeeId = e.EmployeeId.IntValue;
            Date = e.Date;
        }

        private void Apply(WorkDayBeginEndChangedEvent e) {
            // Null values clear the stored bounds.
            Begin = e.WorkBegin;
            End = e.WorkEnd;
        }

        private void Apply(WorkDayCommentChanged e) {
            Comment = e.Comment;
        }

        private void Apply(WorkTimeCreatedEvent e) {
            // The period is rebuilt through Period's constructor, so its rounding and
            // zero-duration check also apply to event data.
            Period newPeriod = new Period(e.WorkTimeId.IntValue,e.Date, e.Begin, e.End, e.Duration, e.ProjectId);
            _periods.Add(newPeriod);
        }

        private void Apply(WorkTimeUpdatedEvent e) {
            // Throws when the entry id is not in _periods.
            RemovePeriod(_periods, e.WorkTimeId); 
            Period newPeriod = new Period(e.WorkTimeId.IntValue,e.Date, e.Begin, e.End, e.Duration, e.ProjectId);
            _periods.Add(newPeriod);
        }

        private void Apply(WorkTimeDeletedEvent e) {
            RemovePeriod(_periods, e.WorkTimeId);
        }

    }
}
