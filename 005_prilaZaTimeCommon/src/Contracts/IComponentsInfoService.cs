using System.Threading.Tasks;

namespace prilaZa.Time.Common.Contracts
{
	/// <summary>
	/// Returns name and version details: first of the passed object's assembly, then of the server's
	/// components.
	/// </summary>
	public interface IComponentsInfoService
	{
		Task<ComponentInfo[]> GetComponentsInfos(object owner);
	}
}
