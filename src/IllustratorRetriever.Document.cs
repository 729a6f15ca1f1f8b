using System;
using Finkit.ManicTime.Common.Win32.COM;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;

namespace Plugins.Illustrator
{
    public partial class IllustratorRetriever
    {
        /// <summary>
        /// Returns null while the editor is not running; any other failure goes on to the host.
        /// </summary>
        protected override DocumentInfo? RetrieveDocument(ApplicationInfo application)
        {
            try
            {
                return RetrieveActiveDocument(application);
            }
            catch (Exception ex)
            {
                if (IsProcessNotRunningException(ex))
                {
                    return null;
                }

                throw;
            }
        }

        private static string GetDocumentPath(dynamic document)
        {
            return ReflectionDynamicWrapperExtension.GetReflectionDynamicWrapper(document).Path;
        }
    }
}
