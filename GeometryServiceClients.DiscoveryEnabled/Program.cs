/*
 * Searches for a service implementing IGeometryService by UDP discovery and, once one answers,
 * makes a single rectangle-area call to it. After each failed search the user is asked whether to
 * retry, with a five-second pause before the next search. The first endpoint found is kept in a
 * static field that the call step reads. The loop ends after the call or when the user declines.
 */
using System;
using System.ServiceModel.Discovery;
using GeometryServiceClients.DiscoveryEnabled.GeometryServiceReference;

namespace GeometryServiceClients.DiscoveryEnabled
{
    class Program
    {
        /// <summary>
        /// Stays null until a search succeeds, so CallService must run only after TryToFindService
        /// has returned false.
        /// </summary>
        private static EndpointDiscoveryMetadata discoveredService = null;

        static void Main(string[] args)
        {
            bool f_keepLooking = true;
            Console.WriteLine("Discovery client is starting");

            while (f_keepLooking)
            {
                // A true result means nothing was found, so the same flag drives both the retry
                // prompt and the loop.
                f_keepLooking = TryToFindService();

                if (f_keepLooking)
                {
                    Console.WriteLine("Service not found, keep looking? (y/n)");
                    f_keepLooking = ReadUserInput();

                    if (f_keepLooking)
                    {
                        Console.WriteLine("\nSleeping for some time");
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                else
                {
                    Console.WriteLine("Service discovered");
                    CallService();
                }

            }

            Console.WriteLine("Discovery client did his job. Now shuting down.");
            Console.ReadLine();
        }

        private static bool TryToFindService()
        {
            bool f_keepLooking = true;
            Console.WriteLine("Trying to find service");
            DiscoveryClient dC = new DiscoveryClient(new UdpDiscoveryEndpoint());
            FindCriteria findCriteria = new FindCriteria(typeof(IGeometryService));
            FindResponse foundDocuments = dC.Find(findCriteria);
            dC.Close();

            if (foundDocuments.Endpoints.Count > 0)
            {
                // Only the first responder is kept when several answer.
                discoveredService = foundDocuments.Endpoints[0];
                f_keepLooking = false;
            }

            return f_keepLooking;
        }

        static void CallService()
        {
            GeometryServiceClient client = new GeometryServiceClient();
            // Keeps the binding from configuration but replaces its address with the discovered
            // one.
            client.Endpoint.Address = discoveredService.Address;
            Console.WriteLine("GetRectangleArea with 2 and 3 result {0}", client.GetRectangleArea(new Rectangle() { A = 2, B = 3 }));
            client.Close();
        }

        static bool ReadUserInput()
        {
            var vKey = Console.ReadKey();
            // Any key other than y or Y, Enter included, counts as no.
            bool answerYes = (vKey.KeyChar == 'y') || (vKey.KeyChar == 'Y');
            if (answerYes) return true;
            else return false;
        }
    }
}
