/*
 * Runs a WCF host for the greeting service in a console window, listening from Open until the user
 * presses Enter.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace GreetingServiceHosts.Tcp
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("GreetingServiceHost(tcp:2111) starting");

            using (ServiceHost host = new ServiceHost(typeof(GreetingServiceLibrary.GreetingService))) {                
                host.Open();
                Console.WriteLine("GreetingServiceHost(tcp:2111) started. Press enter to stop.");
                // Blocks the main thread; leaving the using block disposes the host, which stops
                // it.
                Console.ReadLine();
            }

            Console.WriteLine("GreetingServiceHost(tcp:2111) stopped");
            Console.ReadLine();
        }
    }
}
