// Stands in for the tracker host, which loads the plug-in: only the types and members the plug-in uses.
using System;
using Microsoft.Extensions.DependencyInjection;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

namespace ManicTime
{
    public interface IServiceConfigurator
    {
        void ConfigureServices(IServiceCollection services);
    }
}

namespace ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking
{
    public interface IDocumentRetreiver
    {
        DocumentInfo? GetDocumentInfo(ApplicationInfo application);
    }

    public class ApplicationInfo
    {
        public string ProcessName { get; set; } = "";

        public int? ProductMajorPart { get; set; }
    }

    public class DocumentInfo
    {
        public string? DocumentGroupName { get; set; }

        public string? DocumentName { get; set; }

        public string? DocumentType { get; set; }
    }
}

namespace ManicTime.Client.Tracker.Win.EventTracking.Publishers.ApplicationTracking.Handlers.DocumentTracking
{
    public enum DocumentCacheOption
    {
        PerApplicationProcess
    }

    public class DocumentRetreiverAttribute : Attribute
    {
        public DocumentCacheOption DocumentCacheOption { get; set; }
    }

    public abstract class DocumentRetreiverBase : IDocumentRetreiver
    {
        public DocumentInfo? GetDocumentInfo(ApplicationInfo application)
        {
            return CheckForProcess(application) ? RetrieveDocument(application) : null;
        }

        protected abstract bool CheckForProcess(ApplicationInfo application);

        protected abstract DocumentInfo? RetrieveDocument(ApplicationInfo application);
    }
}
