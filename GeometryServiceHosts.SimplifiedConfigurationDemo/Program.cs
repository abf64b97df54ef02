/*
 * Hosts the geometry service on one HTTP and one net.tcp base address, prints each endpoint's
 * address, binding and contract, and runs until Enter is pressed, when disposal closes the host.
 */
using System;
using System.ServiceModel;
namespace GeometryServiceHosts.SimplifiedConfigurationDemo
{
  class Program
  {
    static void Main(string[] args)
    {
      Console.WriteLine("GeometryServiceHost starting");
      using (ServiceHost host = new ServiceHost(
        typeof(GeometryServiceLibrary.GeometryService),
        new Uri("http://localhost:2210/SimplifiedGeometryService"),
        new Uri("net.tcp://localhost:2211/SimplifiedGeometryService")))
      {
        // Endpoints are listed only after Open, so the list includes any endpoints the host added
        // while opening.
        host.Open();
        foreach (var se in host.Description.Endpoints) {
          Console.WriteLine("\nAddress: {0}, " +
            "\n\tBinding: {1}, " +
            "\n\tContract: {2}",
            se.Address,
            se.Binding.Name,
            se.Contract.Name);
        }

        Console.WriteLine("GeometryServiceHost started. Press enter to stop.");
        Console.ReadLine();
      }
      Console.WriteLine("GeometryServiceHost stopped");
      // Keeps the console open after shutdown.
      Console.ReadLine();
    }
  }
}
