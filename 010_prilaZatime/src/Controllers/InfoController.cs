/*
 * Answers api/info/components with a two-item JSON array, the server first and the database
 * second, each item carrying a name and a version.
 */
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using prilaZa.Contract;

namespace prilaZa.time.Controllers
{
    [Route("api/info")]
    public class InfoController : Controller
    {
        private readonly IDatabaseInfo _databaseInfo;

        public InfoController(IDatabaseInfo databaseInfo)
        {
            _databaseInfo = databaseInfo;
        }

        /// <summary>
        /// The server's own name and version, then the database's.
        /// </summary>
        [HttpGet("components")]
        public IActionResult ComponentsInfos()
        {
            // Reads the product name and version of the assembly that runs this code. An assembly
            // without AssemblyProductAttribute makes the Product read below throw
            // NullReferenceException. ToString(4) prints four parts, for example 1.2.0.0.
            var assembly = Assembly.GetExecutingAssembly();
            var database = _databaseInfo.GetInfo();
            return Json(new[]
            {
                new { Name = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, Version = assembly.GetName().Version.ToString(4) },
                new { Name = database.DBType, Version = database.Version }
            });
        }
    }
}
