/*
 * Starts the program by creating a MefGospodarz and calling Compose, then Run.
 */
using System;

namespace MEF_gospodarz
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MefGospodarz gospodarz = new MefGospodarz();
            gospodarz.Compose();
            gospodarz.Run();
        }
    }
}
