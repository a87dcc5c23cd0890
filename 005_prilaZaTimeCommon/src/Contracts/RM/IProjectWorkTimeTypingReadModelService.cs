/*
 * Declares a synchronous lookup of one project's sub-project, phase, trade and operation choices.
 */
using prilaZa.Time.Common.RM;

namespace prilaZa.Time.Common.Contracts.RM
{
	public interface IProjectWorkTimeTypingReadModelService
	{
		ProjectWorkTimeTypingRM GetProjectWorkTimeTypings(int projectId);
	}
}
