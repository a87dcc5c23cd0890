/*
 * Project read model whose display name joins number and name, e.g. "12 | Roof".
 */
namespace prilaZa.Time.Common.RM
{
	public class ProjectRM : IReadModel
	{
		public int Id { get; set; }
		public string Number { get; set; }
		public string Name { get; set; }

		/// <summary>
		/// A null or empty Number shows just Name.
		/// </summary>
		public string DisplayName => string.IsNullOrEmpty(Number)
			? Name
			: Number + " | " + Name;
	}
}
