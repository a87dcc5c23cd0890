using System;
using System.Threading.Tasks;

namespace prilaZa.Time.Common.Contracts
{
	/// <summary>
	/// Login session of the current user, with expiries for both tokens.
	/// </summary>
	public interface IAccountService
	{
		/// <summary>
		/// Gets the ID of the current user.
		/// </summary>
		object UserId { get; }

		/// <summary>
		/// Gets the name of the current user.
		/// </summary>
		string UserName { get; }

		/// <summary>
		/// Gets authentication token expiration.
		/// </summary>
		DateTime AuthTokenExpiration { get; }

		/// <summary>
		/// Gets refresh token expiration.
		/// </summary>
		DateTime RefreshTokenExpiration { get; }

		/// <summary>
		/// Executes user login
		/// </summary>
		/// <returns>Task.</returns>
		Task<Token> LogIn(string name, string password);

		/// <summary>
		/// Refreshes login by refresh token.
		/// </summary>
		/// <returns>Task.</returns>
		Task<Token> RefreshLogIn();

		/// <summary>
		/// Executes user logoff.
		/// </summary>
		/// <returns>Task.</returns>
		Task LogOut();
	}
}
