/*
 * Defines a WCF service contract exposing one operation that returns a string.
 */
using System.ServiceModel;


namespace GreetingServiceLibrary
{

	[ServiceContract]
	public interface IGreetingService
	{
		[OperationContract]
		string SayHello();
	}
}
