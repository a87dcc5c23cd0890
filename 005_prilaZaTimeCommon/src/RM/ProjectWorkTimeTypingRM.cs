/*
 * Holds the choice lists for typing work on one project: sub-projects, service phases, trades,
 * operations and operation description texts. It also holds a nullable id for each of the first
 * four. Each item type implements IReadModel, and its DisplayName puts a non-empty number or token
 * before the label with " | ", else shows the label alone.
 */
using System.Collections.Generic;

namespace prilaZa.Time.Common.RM
{
	public class ProjectWorkTimeTypingRM
	{
		/// <summary>
		/// Null means no id is set for that level.
		/// </summary>
		public int? SubProjectId;
		public int? ServicePhaseId;
		public int? TradeId;
		public int? OperationId;

		/// <summary>
		/// The lists start empty rather than null, so callers can iterate or add to them without a
		/// null check.
		/// </summary>
		public List<SubProjectRM> SubProjects = new List<SubProjectRM>();
		public List<ServicePhaseRM> ServicePhases = new List<ServicePhaseRM>();
		public List<TradeRM> Trades = new List<TradeRM>();
		public List<OperationRM> Operations = new List<OperationRM>();
		public List<string> OperationDescriptions = new List<string>();
	}

	public class SubProjectRM : IReadModel
	{
		public int Id { get; set; }
		public string Label { get; set; }

		/// <summary>
		/// Sub-projects carry no number or token, so the label alone is shown.
		/// </summary>
		public string DisplayName => Label;
	}

	public class ServicePhaseRM : IReadModel
	{
		public int Id { get; set; }
		public string Number { get; set; }
		public string Label { get; set; }

		public string DisplayName
		{
			get
			{
				if (string.IsNullOrEmpty(Number)) return Label;
				return Number + " | " + Label;
			}
		}
	}

	public class TradeRM : IReadModel
	{
		public int Id { get; set; }
		/// <summary>
		/// This Token is the trade's own short code string and is unrelated to the login Token
		/// class.
		/// </summary>
		public string Token { get; set; }
		public string Label { get; set; }

		public string DisplayName
		{
			get
			{
				if (string.IsNullOrEmpty(Token)) return Label;
				return Token + " | " + Label;
			}
		}
	}

	public class OperationRM : IReadModel
	{
		public int Id { get; set; }
		public string Token { get; set; }
		public string Label { get; set; }

		public string DisplayName
		{
			get
			{
				if (string.IsNullOrEmpty(Token)) return Label;
				return Token + " | " + Label;
			}
		}
	}
}
