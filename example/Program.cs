// Does the tracker host's part: loads the plug-in's services and asks for one application's document.
using System;
using System.Runtime.InteropServices;
using ManicTime.Client.Tracker.EventTracking.Publishers.ApplicationTracking;
using Microsoft.Extensions.DependencyInjection;

namespace Plugins.Illustrator.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var services = new ServiceCollection();
            new IllustratorPluginServiceConfigurator().ConfigureServices(services);
            // GetRequiredService throws if the configurator registered no IDocumentRetreiver, so a
            // missing registration fails here, before any process is checked.
            var retriever = services.BuildServiceProvider().GetRequiredService<IDocumentRetreiver>();

            // args[0] is required, and an empty argument list throws here. A second argument is
            // parsed as the major version, so "29" gives 29; int.Parse throws on text that is not
            // a number.
            var application = new ApplicationInfo
            {
                ProcessName = args[0],
                ProductMajorPart = args.Length > 1 ? int.Parse(args[1]) : null
            };

            try
            {
                // A null result covers a process the retriever does not accept as well as a
                // process without a document.
                DocumentInfo? document = retriever.GetDocumentInfo(application);
                if (document == null)
                {
                    Console.WriteLine("No document.");
                    return;
                }

                Console.WriteLine($"{document.DocumentGroupName}\n{document.DocumentName}\n{document.DocumentType}");
            }
            catch (COMException ex)
            {
                // Only COMException is caught, and its HRESULT is printed as eight hex digits; any
                // other exception ends the program.
                Console.WriteLine($"{ex.Message} (0x{ex.ErrorCode:X8})");
            }
        }
    }
}
