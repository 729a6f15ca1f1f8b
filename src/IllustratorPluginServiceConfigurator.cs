/*
 * Registers IllustratorRetriever as the one shared document retriever, so the host can resolve it
 * through dependency injection.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Plugins.Illustrator
{
    public class IllustratorPluginServiceConfigurator : ManicTime.IServiceConfigurator
    {
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddSingleton<ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking.IDocumentRetreiver, IllustratorRetriever>();
        }
    }
}
