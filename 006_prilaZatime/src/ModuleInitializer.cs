/*
 * Registers TimeCaptureService with Autofac as the implementation resolved for
 * ITimeCaptureService.
 */
using Autofac;
using prilaZa.time.Contract;
using prilaZa.time.Services;

namespace prilaZa.time {
    public class ModuleInitializer : Module {
        protected override void Load(ContainerBuilder builder) {
            builder.RegisterType<TimeCaptureService>().As<ITimeCaptureService>();
        }
    }
}
