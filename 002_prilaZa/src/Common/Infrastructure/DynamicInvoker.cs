using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace prilaZa.Common.Infrastructure
{
    public static class DynamicInvoker
    {
        /// <summary>
        /// Calls the target's overload of methodName, private ones included, that fits the runtime
        /// types of args. Nothing is called when the target has no such overload.
        /// </summary>
        public static object Invoke(object target, string methodName, object[] args)
        {
            var argTypes = args.Select(a => a.GetType()).ToArray();
            var method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, argTypes, null);
            if (method == null)
            {
                return null;
            }

            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
