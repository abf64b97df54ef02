/*
 * Calls a remote geometry service through a generated proxy, sending one circle and one rectangle
 * and printing each area it returns. The proxy is disposed when the using block ends, before the
 * closing prompt that waits for Enter.
 */
using System;

namespace GeometryServiceClients.ConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("GeometryService Client is starting");

            using (var proxy = new GeometryServiceReference.GeometryServiceClient())
            {
                Console.WriteLine("GeometryService Client connected");

                double area;

                // The client computes no area itself; each result comes from a service call, and
                // the same variable is reused for both.
                area = proxy.GetCircleArea(new GeometryServiceReference.Circle() { Radius = 2 });
                Console.WriteLine("Circle area = {0}", area);

                area = proxy.GetRectangleArea(new GeometryServiceReference.Rectangle() { A = 2, B = 3 });
                Console.WriteLine("Rectangle area = {0}", area);
            }

            Console.WriteLine("GeometryService Client finished. Press enter to exit");
            Console.ReadLine();
        }
    }
}
