/*
 * Declares a synchronous lookup of one employee's work time rows for a given date.
 */
using System;
using System.Collections.Generic;
using prilaZa.Time.Common.RM;

namespace prilaZa.Time.Common.Contracts.RM
{
	public interface IWorkTimeReadModelService
	{
		List<WorkTimeRM> GetWorkTimes(int employeeId, DateTime date);
	}
}
