/*
 * Holds one software component's name and version as a pair of settable strings.
 */
namespace prilaZa.Time.Common.Contracts
{
	public class ComponentInfo
	{
		public string Name { get; set; }
		public string Version { get; set; }
	}
}
