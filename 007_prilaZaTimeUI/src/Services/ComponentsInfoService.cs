/*
 * Builds a list of name-and-version entries: first one for the caller's own assembly, read from
 * its product and informational-version attributes, then those the server returns from the
 * ComponentsInfos route. It uses only the logger constructor of the base class, so the request
 * carries no bearer token and a 401 throws.
 */
using System.Reflection;
using System.Threading.Tasks;
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.Logging;

namespace prilaZa.Time.UI.Services
{
    public class ComponentsInfoService : RestProxyServiceBase, IComponentsInfoService
    {
        private readonly IRouting _routing;

        public ComponentsInfoService(IRouting routing, ILogger logger) : base(logger)
        {
            _routing = routing;
        }

        #region Implementation of IComponentsInfoService

        /// <summary>
        /// The first entry always describes the assembly that defines owner's type, and the service's
        /// entries follow in the order they arrive.
        /// </summary>
        public async Task<ComponentInfo[]> GetComponentsInfos(object owner)
        {
            var assembly = owner.GetType().Assembly;
            // Both attributes must be present on the owner's assembly, because GetCustomAttribute
            // returns null otherwise and reading the property throws.
            var product = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            var version = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

            var componentInfoItems = new System.Collections.Generic.List<ComponentInfo>();
            var ownerInfo = new ComponentInfo { Name = product, Version = version };
            componentInfoItems.Add(ownerInfo);

            var componentInfos = await GetObject<ComponentInfo[]>(_routing.ComponentsInfos);
            componentInfoItems.AddRange(componentInfos);

            return componentInfoItems.ToArray();
        }

        #endregion
    }
}
