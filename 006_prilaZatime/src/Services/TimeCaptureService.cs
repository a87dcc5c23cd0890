/*
 * Application service behind ITimeCaptureService. Reads go to the work-day read model facade. Each
 * write loads the WorkDayAggregate by id from the session, runs the matching aggregate command
 * with the injected permissions, then adds the aggregate back and commits. A command that throws
 * leaves Commit uncalled. The constructor also sets the process-wide Period rounding from the
 * RoundMinutes option.
 */
using prilaZa.time.Contract;
using System;
using System.Threading.Tasks;
using prilaZa.Common.Domain;
using prilaZa.Contract;
using prilaZa.time.Domain;
using prilaZa.time.ValueObjects;

namespace prilaZa.time.Services {
    public class TimeCaptureService : ITimeCaptureService {
        private readonly ISession _session;
        private readonly IWorkDayReadModelFacade _workDayReadModelFacade;
        private readonly IWorkDayPermissions _workDayPermissions;

        public TimeCaptureService(ISession session,
            IWorkDayReadModelFacade workDayReadModelFacade, IOptionsReader optionsReader, IWorkDayPermissions workDayPermissions) {
            _session = session;
            _workDayReadModelFacade = workDayReadModelFacade;
            _workDayPermissions = workDayPermissions;
            // Period.RoundMinutes is static, so each service construction overwrites it for all
            // periods. A value of 0 makes Period round to whole minutes.
            Period.RoundMinutes = optionsReader.GetOption("RoundMinutes", 0);
        }

        /// <summary>
        /// Blocks on the async session lookup by running it on the thread pool and waiting; a
        /// failure arrives wrapped in an AggregateException from Wait.
        /// </summary>
        private WorkDayAggregate GetWorkDayAggregate(int workDayId)
        {
            Task<WorkDayAggregate> aggregateTask = Task.Run(
                async () => { return await _session.Get<WorkDayAggregate>(AggregateId.FromValue(workDayId)); });
            aggregateTask.Wait();
            return aggregateTask.Result;
        }

        /// <summary>
        /// Returns the read-model id of an existing day. Otherwise it commits a new aggregate and
        /// reads the id back from the read model, rather than taking it from the new aggregate,
        /// which is created with Id 0.
        /// </summary>
        public int CreateWorkDayIfNotExists(int employeeId, DateTime date)
        {
            WorkDay workDay = _workDayReadModelFacade.FindDay(employeeId, date);
            if (workDay != null)
            {
                return workDay.Id;    
            }

            WorkDayAggregate workDayAggregate =
                WorkDayAggregate.Create(AggregateId.FromValue(employeeId), date);
            _session.Add<WorkDayAggregate>(workDayAggregate);
            _session.Commit();
            workDay = _workDayReadModelFacade.FindDay(employeeId, date);

            return workDay.Id;
        }

        public WorkDay GetWorkDay(int employeeId, DateTime date)
        {
            WorkDay workDay = _workDayReadModelFacade.FindDay(employeeId, date);
            if (workDay == null)
            {
                // No stored day yet: an unsaved empty day is returned.
                workDay = new WorkDay() { EmployeeId = employeeId, Date = date }; // Id is 0
            }

            return workDay;
        }

        /// <summary>
        /// Begin and end are passed on as given, without rounding.
        /// </summary>
        public void ChangeBeginEnd(int workDayId, DateTime? begin, DateTime? end)
        {
            WorkDayAggregate workDayAggregate = GetWorkDayAggregate(workDayId);

            workDayAggregate.ChangeBeginEnd(begin, end, _workDayPermissions);

            _session.Add<WorkDayAggregate>(workDayAggregate);
            _session.Commit();
        }

        public void ChangeComment(int workDayId, string comment)
        {
            WorkDayAggregate workDayAggregate = GetWorkDayAggregate(workDayId);

            workDayAggregate.ChangeComment(comment, _workDayPermissions);

            _session.Add<WorkDayAggregate>(workDayAggregate);
            _session.Commit();
        }

        public WorkTimeDetail GetWorkTime(int workTimeId)
        {
            return _workDayReadModelFacade.GetWorkTimeDetail(workTimeId);
        }

        /// <summary>
        /// WorkTimeDetail.Id is not passed on; the aggregate raises the created event with entry id
        /// 0.
        /// </summary>
        public void InsertWorkTime(int workDayId, WorkTimeDetail workTime) {
            WorkDayAggregate workday = GetWorkDayAggregate(workDayId);

            workday.AddWorkTime(workTime.Date, workTime.Begin, workTime.End, workTime.Duration, workTime.ProjectId,
                workTime.SubProjectId, workTime.ServicePhaseId, workTime.TradeId, workTime.OperationId,
                workTime.Description, workTime.Destination, workTime.Kilometer, _workDayPermissions);

            _session.Add<WorkDayAggregate>(workday);
            _session.Commit();
        }

        /// <summary>
        /// workTime.Id must name an entry of the loaded day, or the aggregate throws and nothing is
        /// committed.
        /// </summary>
        public void UpdateWorkTime(int workDayId, WorkTimeDetail workTime) {
            WorkDayAggregate workday = GetWorkDayAggregate(workDayId);

            workday.UpdateWorkTime(EntityId.FromValue(workTime.Id), workTime.Date, workTime.Begin, workTime.End, workTime.Duration,
                workTime.ProjectId, workTime.SubProjectId, workTime.ServicePhaseId, workTime.TradeId, workTime.OperationId,
                workTime.Description, workTime.Destination, workTime.Kilometer, _workDayPermissions);

            _session.Add<WorkDayAggregate>(workday);
            _session.Commit();
        }

        public void DeleteWorkTime(int workDayId, int workTimeId) {
            WorkDayAggregate workday = GetWorkDayAggregate(workDayId);

            // An id that is not on this day throws inside the aggregate before Commit.
            workday.DeleteWorkTime(EntityId.FromValue(workTimeId), _workDayPermissions);

            _session.Add<WorkDayAggregate>(workday);
            _session.Commit();
        }
    }
}
