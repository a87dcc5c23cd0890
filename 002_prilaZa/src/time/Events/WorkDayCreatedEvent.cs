/*
 * Event recording that a work day, identified by the inherited Id, was created for an employee on
 * a given date.
 */
using System;
using prilaZa.Common.Domain;
using prilaZa.Common.Events;

namespace prilaZa.time.Events
{
    public class WorkDayCreatedEvent : EventBase
    {
        public AggregateId EmployeeId { get; }
        public DateTime Date { get; }

        public WorkDayCreatedEvent(AggregateId id, AggregateId employeeId, DateTime date)
        {
            Id = id;
            EmployeeId = employeeId;
            Date = date;
        }
    }
}
