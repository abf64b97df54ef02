/*
 * Hosts GeometryService in a console process, listening from Open until Enter is pressed, then
 * closing the host.
 */
using System;
using System.ServiceModel;
using GeometryServiceLibrary;

namespace GeometryServiceHosts.DiscoveryEnabled
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("GeometryServiceHost (discovery enabled) starting");
            using (var serviceHost = new ServiceHost(typeof(GeometryService)))
            {
                serviceHost.Open();
                Console.WriteLine("GeometryServiceHost (discovery enabled) started. Press enter to stop.");
                // Blocks here; leaving the using block then disposes, and so closes, the host.
                Console.ReadLine();
            }

            Console.WriteLine("GeometryServiceHost (discovery enabled) stopped");
            // Keeps the console open after shutdown until a second Enter.
            Console.ReadLine();
        }
    }
}
