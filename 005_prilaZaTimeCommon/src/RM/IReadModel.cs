/*
 * Requires an integer id and a display name from each implementing read model.
 */
namespace prilaZa.Time.Common.RM
{
	public interface IReadModel
	{
		int Id { get; }
		string DisplayName { get; }
	}
}
