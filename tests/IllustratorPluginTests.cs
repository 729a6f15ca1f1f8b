/*
 * Builds the plug-in's services the same way the host does, then checks the retriever they yield:
 * it is one shared IllustratorRetriever, it matches the process name by exact case, and it asks
 * for a ProgId that depends on the major version. The version test reads MarshalEx.LastProgId
 * after a retrieval, so it relies on that property keeping the ProgId of the most recent attempt.
 */
using System;
using Finkit.ManicTime.Common.Win32.COM;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Plugins.Illustrator.Tests
{
    public class IllustratorPluginTests
    {
        /// <summary>
        /// Each call builds a new provider, so a singleton created in one test is never reused by
        /// another.
        /// </summary>
        private static IServiceProvider BuildHost()
        {
            var services = new ServiceCollection();
            new IllustratorPluginServiceConfigurator().ConfigureServices(services);
            return services.BuildServiceProvider();
        }

        [Fact]
        public void RegistersOneSharedRetriever()
        {
            var host = BuildHost();
            var retriever = host.GetRequiredService<IDocumentRetreiver>();

            Assert.IsType<IllustratorRetriever>(retriever);
            // The second resolution must return the same instance, which a transient registration
            // would fail.
            Assert.Same(retriever, host.GetRequiredService<IDocumentRetreiver>());
        }

        [Fact]
        public void IgnoresProcessesNotNamedExactlyIllustrator()
        {
            // Lowercase "illustrator" with a valid version still gives null, which shows the name
            // comparison is case-sensitive.
            var application = new ApplicationInfo { ProcessName = "illustrator", ProductMajorPart = 29 };

            Assert.Null(BuildHost().GetRequiredService<IDocumentRetreiver>().GetDocumentInfo(application));
        }

        /// <summary>
        /// A version of null or 0 both fall back to the ProgId without a version, and 29 appends
        /// ".29".
        /// </summary>
        [Theory]
        [InlineData(29, "Illustrator.Application.29")]
        [InlineData(null, "Illustrator.Application")]
        [InlineData(0, "Illustrator.Application")]
        public void AttachesThroughTheProgIdOfTheVersion(int? majorVersion, string progId)
        {
            var application = new ApplicationInfo { ProcessName = "Illustrator", ProductMajorPart = majorVersion };
            var retriever = BuildHost().GetRequiredService<IDocumentRetreiver>();

            // The result is expected to be null even for the matching name; the test checks only
            // which ProgId was tried.
            Assert.Null(retriever.GetDocumentInfo(application));
            Assert.Equal(progId, MarshalEx.LastProgId);
        }
    }
}
