/*
 * Runs GeometryService under a WCF ServiceHost in a console process until Enter is pressed.
 */
using System;
using System.ServiceModel;

namespace GeometryServiceHost.SelfService
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("GeometryServiceHost starting");
            using (ServiceHost host = new ServiceHost(typeof(GeometryServiceLibrary.GeometryService))) {
                host.Open();

                Console.WriteLine("GeometryServiceHost started. Press enter to stop.");
                // Blocks here; leaving the using block then disposes the host, closing the
                // service.
                Console.ReadLine();
            }
            Console.WriteLine("GeometryServiceHost stopped");
            Console.ReadLine();
        }
    }
}
