namespace prilaZa.Time.Common.Contracts
{
	/// <summary>
	/// Token model.
	/// </summary>
	public class Token
	{
		/// <summary>
		/// Api Auth Token.
		/// </summary>
		public string token { get; set; }

		/// <summary>
		/// Api Refresh Auth Token.
		/// </summary>
		public string refresh_token { get; set; }
	}
}
