namespace GreetingServiceLibrary
{
	public class GreetingService : IGreetingService
	{
		public string SayHello()
		{
			// With no placeholders or arguments, string.Format returns "Hi!" unchanged on every
			// call.
			return string.Format("Hi!");
		}
	}
}
