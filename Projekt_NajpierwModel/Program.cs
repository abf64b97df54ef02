/*
 * Program entry point, whose Main has an empty body and returns at once.
 */
namespace Projekt_NajpierwModel
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
