/*
 * Configures AutoMapper conversions between the DataLayer Day and Hour rows, the work-day and
 * work-time events, and the WorkDay, WorkTimeDetail and WorkTimeFlat read models. Events carry
 * times as nullable DateTime, and only the time of day is kept when they are written into rows.
 * When rows are read out, their TimeSpans become DateTimes counted from DateTime.MinValue, either
 * through the two global converters or through ConvertToDateTime. The WorkTimeDetail and
 * WorkTimeFlat maps read the Day and Project navigations, so the query has to load those first.
 */
using System;
using AutoMapper;
using prilaZa.Common.Domain;
using prilaZa.time.Contract;
using prilaZa.time.Events;

namespace prilaZa.time.DataAccess
{
    public class MappingProfiles : Profile
    {
        public MappingProfiles()
        {
            // Rows hold durations and times of day as TimeSpan, events and read models as DateTime
            // counted from DateTime.MinValue.
            CreateMap<DateTime, TimeSpan>().ConvertUsing(src => new TimeSpan(src.Ticks));
            CreateMap<TimeSpan, DateTime>().ConvertUsing(src => ConvertToDateTime(src));

            CreateMap<DataLayer.Day, WorkDayCreatedEvent>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => AggregateId.FromValue(src.Id)))
                .ForMember(dest => dest.EmployeeId, opt => opt.MapFrom(src => AggregateId.FromValue(src.EmployeeId)));           

            CreateMap<DataLayer.Hour, WorkTimeCreatedEvent>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => AggregateId.FromValue(src.DayId)))
                .ForMember(dest => dest.WorkTimeId, opt => opt.MapFrom(src => EntityId.FromValue(src.HourId)));

            CreateMap<WorkDayBeginEndChangedEvent, DataLayer.Day>()
                .ForMember(dest => dest.Id, opt => opt.Ignore())
                .ForMember(dest => dest.TotalBegin, opt => opt.MapFrom(src => ConvertToTimeSpan(src.WorkBegin)))
                .ForMember(dest => dest.TotalEnd, opt => opt.MapFrom(src => ConvertToTimeSpan(src.WorkEnd)));

            CreateMap<WorkDayUpdatedEvent, DataLayer.Day>()
                .ForMember(dest => dest.Id, opt => opt.Ignore());

            CreateMap<WorkTimeCreatedEvent, DataLayer.Hour>()
                .ForMember(dest => dest.HourId, opt => opt.Ignore())
                .ForMember(dest => dest.DayId, opt => opt.MapFrom(src => src.Id.IntValue))
                .ForMember(dest => dest.Begin, opt => opt.MapFrom(src => ConvertToTimeSpan(src.Begin)))
                .ForMember(dest => dest.End, opt => opt.MapFrom(src => ConvertToTimeSpan(src.End)));

            CreateMap<WorkTimeUpdatedEvent, DataLayer.Hour>()
                .ForMember(dest => dest.HourId, opt => opt.Ignore())
                .ForMember(dest => dest.Begin, opt => opt.MapFrom(src => ConvertToTimeSpan(src.Begin)))
                .ForMember(dest => dest.End, opt => opt.MapFrom(src => ConvertToTimeSpan(src.End)));

            CreateMap<DataLayer.Day, WorkDay>()
                .ForMember(dest => dest.WorkBegin, opt => opt.MapFrom(src => src.TotalBegin))
                .ForMember(dest => dest.WorkEnd, opt => opt.MapFrom(src => src.TotalEnd))
                .ForMember(dest => dest.WorkDuration, opt => opt.MapFrom(src => ConvertToDateTime(src.WorkDuration)))
                .ForMember(dest => dest.BreakDuration, opt => opt.MapFrom(src => ConvertToDateTime(src.BreakDuration)))
                .ForMember(dest => dest.TotalDuration, opt => opt.MapFrom(src => ConvertToDateTime(src.TotalDuration)))
                .ForMember(dest => dest.EmployeeId, opt => opt.MapFrom(src => src.EmployeeId))
                .ForMember(dest => dest.Comment, opt => opt.NullSubstitute(""))
                .ForMember(dest => dest.WorkTimes, opt => opt.MapFrom(src => src.Hours));

            CreateMap<DataLayer.Hour, WorkTimeDetail>()
                .ForMember(dest => dest.EmployeeId, opt => opt.MapFrom(src => src.Day.EmployeeId))
                .ForMember(dest => dest.Date, opt => opt.MapFrom(src => src.Day.Date))
                .ForMember(dest => dest.WorkDayId, opt => opt.MapFrom(src => src.Day.Id))
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.HourId))
                .ForMember(dest => dest.Begin, opt => opt.MapFrom(src => ConvertToDateTime(src.Begin)))
                .ForMember(dest => dest.End, opt => opt.MapFrom(src => ConvertToDateTime(src.End)));

            CreateMap<DataLayer.Hour, WorkTimeFlat>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.HourId))
                .ForMember(dest => dest.ProjectName, opt => opt.MapFrom(src => src.Project.Label));
        }

        private TimeSpan ConvertToTimeSpan(DateTime? dateTime)
        {
            if (dateTime == null)
            {
                return TimeSpan.Zero;
            }

            return dateTime.Value.TimeOfDay;
        }

        private static DateTime ConvertToDateTime(TimeSpan? timeSpan) => timeSpan.HasValue ? DateTime.MinValue.Add(timeSpan.Value) : DateTime.MinValue;
    }
}
