using System.Threading.Tasks;

namespace prilaZa.Time.Common.Contracts
{
	/// <summary>
	/// Returns name and version details for components, selected by the object passed.
	/// </summary>
	public interface IComponentsInfoService
	{
		Task<ComponentInfo[]> GetComponentsInfos(object obj);
	}
}
