/*
 * Declares an async lookup of a named option typed as T, taking a default value and an optional
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace prilaZa.Time.Common.Contracts
{
	public interface IOptionsService
	{
		Task<T> GetOption<T>(
			string optionName,
			T defaultValue,
			CancellationToken cancellationToken = default);
	}
}
