using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using GeometryServiceLibrary;

namespace GeometryServiceHost.InlineConfiguration
{
	class Program
	{
		static void Main(string[] args)
		{
			Console.WriteLine("GeometryServiceHost starting");

			Uri baseAddress = new Uri("http://localhost:8733/Design_Time_Addresses/GeometryServiceLibrary/GeometryService/");

			// Disposing the host at the end of this block closes the service, so the endpoint is
			// reachable only while the first ReadLine below is waiting.
			using (ServiceHost host = new ServiceHost(typeof(GeometryService), baseAddress))
			{
				// Use http binding (no message security and no PolicyVersion: Mono implements neither):
				host.AddServiceEndpoint(typeof(IGeometryService), new WSHttpBinding(SecurityMode.None), baseAddress);

				// Use WSDL endpoint - verbose, should be used for debugging only:
				ServiceMetadataBehavior smb = new ServiceMetadataBehavior
				{
					HttpGetEnabled = true
				};
                
				// The behavior must be added before Open; behaviors added after the host opens are
				// not applied.
				host.Description.Behaviors.Add(smb);

				host.Open();
				Console.WriteLine("GeometryServiceHost started. Press enter to stop.");
				Console.ReadLine();
			}

			Console.WriteLine("GeometryServiceHost stopped");
			// Keeps the console window open so the stopped message can be read.
			Console.ReadLine();
		}
	}
}
