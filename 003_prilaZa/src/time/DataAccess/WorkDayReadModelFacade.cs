/*
 * Loads work days and single work times from TimeCaptureContext and maps them to the WorkDay and
 * WorkTimeDetail read models through the AutoMapper profile.
 */
using AutoMapper;
using DataLayer;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using prilaZa.time.Contract;

namespace prilaZa.time.DataAccess
{
    public class WorkDayReadModelFacade : IWorkDayReadModelFacade
    {
        private readonly TimeCaptureContext _context;
        private readonly IMapper _mapper;

        public WorkDayReadModelFacade(TimeCaptureContext context, IMapper mapper)
        {
            _context = context;
            _mapper = mapper;
        }

        public WorkDay FindDay(int employeeId, DateTime date)
        {
            // Matches a Day stored at any time on that date and loads its Hours with their Project
            // for mapping; if several rows match, FirstOrDefault picks one with no ordering.
            var entry = _context.Days
                .Where(d => d.EmployeeId == employeeId && d.Date >= date.Date && d.Date < date.Date.AddDays(1))
                .Include(d => d.Hours)
                .ThenInclude(h => h.Project)
                .FirstOrDefault();

            if (entry == null)
            {
                return null;
            }

            return _mapper.Map<WorkDay>(entry);
        }

        public WorkTimeDetail GetWorkTimeDetail(int id)
        {

            // Day is included because the WorkTimeDetail map reads employee, date and work-day id
            // from it; an unknown id throws instead of returning null as FindDay does.
            var entry = _context.Hours.Include(h => h.Day).Where(h => h.HourId == id).FirstOrDefault();
            if (entry == null)
            {
                throw new Exception("work time does not exist.");
            }
            return _mapper.Map<WorkTimeDetail>(entry);
        }
    }
}
