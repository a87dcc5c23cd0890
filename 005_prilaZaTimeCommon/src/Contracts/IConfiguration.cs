namespace prilaZa.Time.Common.Contracts
{
	/// <summary>
	/// Client settings for time capture and login. Only the login state, last user and login
	/// countdown can be written, and writes need Save to persist.
	/// </summary>
	public interface IConfiguration
	{
		/// <summary>
		/// Gets a value indicating if duration shall be input instead of begin and end.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [input duration]; otherwise, <c>false</c>.
		/// </value>
		bool InputDuration { get; }

		/// <summary>
		/// Gets the minutes to which work time begin and end shall be rounded.
		/// </summary>
		int RoundMinutes { get; }

		/// <summary>
		/// Gets how many days back work times may be captured; 0 means no limit.
		/// </summary>
		int DayLimit { get; }

		/// <summary>
		/// Gets a value indicating if remember user login is active.
		/// </summary>
		bool AllowRememberLogin { get; }

		/// <summary>
		/// Gets or sets the current "remember login" state.
		/// </summary>
		bool RememberLogin { get; set; }

		/// <summary>
		/// Gets or sets the last login username.
		/// </summary>
		string LastLoginEmployee { get; set; }

		/// <summary>
		/// Trigger configuration save
		/// </summary>
		void Save();

		/// <summary>
		/// Gets or sets a value indicating if the login countdown is shown.
		/// </summary>
		bool ShowLoginCountdown { get; set; }
	}
}
