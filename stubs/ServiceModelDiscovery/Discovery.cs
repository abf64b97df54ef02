// STAND-IN (stubs/): a small working replacement for System.ServiceModel.Discovery, whose Mono
// build does not work. It holds only what GeometryServiceClients.DiscoveryEnabled calls and what
// GeometryServiceHosts.DiscoveryEnabled's App.config names.
// A Probe naming the contract goes as SOAP-over-UDP to the WS-Discovery group 239.255.255.250:3702
// over the loopback interface only; a host with the serviceDiscovery behaviour answers with the
// addresses of its endpoints for that contract, and the client collects answers for a short time.
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace System.ServiceModel.Discovery
{
    public class UdpDiscoveryEndpoint
    {
        internal static readonly IPEndPoint Grupa = new IPEndPoint(IPAddress.Parse("239.255.255.250"), 3702);
    }

    public class FindCriteria
    {
        internal readonly XmlQualifiedName Kontrakt;

        public FindCriteria(Type contractType)
        {
            var atrybut = (ServiceContractAttribute)Attribute.GetCustomAttribute(contractType, typeof(ServiceContractAttribute));
            Kontrakt = new XmlQualifiedName(atrybut.Name ?? contractType.Name, atrybut.Namespace ?? "http://tempuri.org/");
        }
    }

    /// <summary>
    /// Only Address is filled in this stub; the library's class also carries contract type names,
    /// scopes and listen URIs.
    /// </summary>
    public class EndpointDiscoveryMetadata
    {
        public EndpointAddress Address { get; internal set; }
    }

    public class FindResponse
    {
        public Collection<EndpointDiscoveryMetadata> Endpoints { get; } = new Collection<EndpointDiscoveryMetadata>();
    }

    public class DiscoveryClient
    {
        /// <summary>
        /// Find here collects answers for a fixed two seconds, while the library's Find waits for
        /// FindCriteria.Duration, which defaults to 20 seconds.
        /// </summary>
        static readonly TimeSpan CzasZbierania = TimeSpan.FromSeconds(2);
        readonly UdpClient gniazdo = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));

        /// <summary>
        /// The discoveryEndpoint argument is ignored in this stub: the Probe always goes to the
        /// fixed group over loopback, whereas the library sends through the endpoint it is given.
        /// </summary>
        public DiscoveryClient(UdpDiscoveryEndpoint discoveryEndpoint)
        {
            gniazdo.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
        }

        public FindResponse Find(FindCriteria criteria)
        {
            string id = "urn:uuid:" + Guid.NewGuid();
            byte[] probe = Komunikat.Probe(id, criteria.Kontrakt);
            gniazdo.Send(probe, probe.Length, UdpDiscoveryEndpoint.Grupa);

            var odpowiedz = new FindResponse();
            DateTime koniec = DateTime.UtcNow + CzasZbierania;
            for (TimeSpan reszta; (reszta = koniec - DateTime.UtcNow) > TimeSpan.Zero; )
            {
                gniazdo.Client.ReceiveTimeout = Math.Max(1, (int)reszta.TotalMilliseconds);
                IPEndPoint nadawca = null;
                byte[] dane;
                try { dane = gniazdo.Receive(ref nadawca); }
                catch (SocketException) { break; }
                foreach (string adres in Komunikat.AdresyOdpowiedzi(dane, id))
                    odpowiedz.Endpoints.Add(new EndpointDiscoveryMetadata { Address = new EndpointAddress(adres) });
            }
            return odpowiedz;
        }

        public void Close()
        {
            gniazdo.Close();
        }
    }

    /// <summary>Makes a service answer Probes for the contracts of its endpoints.</summary>
    public class ServiceDiscoveryBehavior : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, Channels.BindingParameterCollection bindingParameters) { }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }

        /// <summary>
        /// Answering starts for every service with this behaviour, without a UdpDiscoveryEndpoint
        /// on the host; in WCF a service is found over UDP only when such an endpoint is added to
        /// it.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            var gniazdo = new UdpClient();
            gniazdo.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            gniazdo.Client.Bind(new IPEndPoint(IPAddress.Any, UdpDiscoveryEndpoint.Grupa.Port));
            gniazdo.JoinMulticastGroup(UdpDiscoveryEndpoint.Grupa.Address, IPAddress.Loopback);
            serviceHostBase.Closed += delegate { gniazdo.Close(); };
            new Thread(() => Odpowiadaj(gniazdo, serviceDescription.Endpoints)) { IsBackground = true }.Start();
        }

        static void Odpowiadaj(UdpClient gniazdo, Collection<ServiceEndpoint> punkty)
        {
            try
            {
                while (true)
                {
                    IPEndPoint nadawca = null;
                    byte[] dane = gniazdo.Receive(ref nadawca);
                    string id;
                    XmlQualifiedName kontrakt = Komunikat.CzytajProbe(dane, out id);
                    if (kontrakt == null)
                        continue;
                    string[] adresy = punkty.Where(p => p.Contract.Name == kontrakt.Name && p.Contract.Namespace == kontrakt.Namespace)
                        .Select(p => p.Address.Uri.ToString()).ToArray();
                    if (adresy.Length == 0)
                        continue;
                    byte[] odpowiedz = Komunikat.ProbeMatches(id, kontrakt, adresy);
                    gniazdo.Send(odpowiedz, odpowiedz.Length, nadawca);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }
    }

    /// <summary>The &lt;serviceDiscovery/&gt; element of a service behaviour in App.config.</summary>
    public class ServiceDiscoveryElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(ServiceDiscoveryBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new ServiceDiscoveryBehavior();
        }
    }

    /// <summary>WS-Discovery (2009/01) Probe and ProbeMatches messages in SOAP 1.2.</summary>
    static class Komunikat
    {
        static readonly XNamespace S = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace A = "http://www.w3.org/2005/08/addressing";
        static readonly XNamespace D = "http://docs.oasis-open.org/ws-dd/ns/discovery/2009/01";

        static byte[] Koperta(string akcja, XElement naglowek, XElement tresc)
        {
            var koperta = new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "a", A), new XAttribute(XNamespace.Xmlns + "d", D),
                new XElement(S + "Header", new XElement(A + "Action", D + akcja), naglowek),
                new XElement(S + "Body", tresc));
            return Encoding.UTF8.GetBytes(koperta.ToString(SaveOptions.DisableFormatting));
        }

        static XElement Typy(XmlQualifiedName kontrakt)
        {
            return new XElement(D + "Types", new XAttribute(XNamespace.Xmlns + "t", kontrakt.Namespace), "t:" + kontrakt.Name);
        }

        public static byte[] Probe(string id, XmlQualifiedName kontrakt)
        {
            return Koperta("Probe", new XElement(A + "MessageID", id), new XElement(D + "Probe", Typy(kontrakt)));
        }

        public static byte[] ProbeMatches(string id, XmlQualifiedName kontrakt, string[] adresy)
        {
            return Koperta("ProbeMatches", new XElement(A + "RelatesTo", id), new XElement(D + "ProbeMatches",
                adresy.Select(adres => new XElement(D + "ProbeMatch",
                    new XElement(A + "EndpointReference", new XElement(A + "Address", adres)), Typy(kontrakt), new XElement(D + "XAddrs", adres)))));
        }

        static XElement Czytaj(byte[] dane)
        {
            try { return XElement.Parse(Encoding.UTF8.GetString(dane)); }
            catch (XmlException) { return null; }
        }

        /// <summary>The contract a Probe asks for, or null for any other message.</summary>
        public static XmlQualifiedName CzytajProbe(byte[] dane, out string id)
        {
            XElement koperta = Czytaj(dane);
            XElement typy = koperta == null ? null : koperta.Descendants(D + "Probe").Elements(D + "Types").FirstOrDefault();
            id = koperta == null ? null : (string)koperta.Descendants(A + "MessageID").FirstOrDefault();
            if (typy == null || id == null)
                return null;
            string[] nazwa = typy.Value.Trim().Split(':');
            return nazwa.Length == 2 ? new XmlQualifiedName(nazwa[1], typy.GetNamespaceOfPrefix(nazwa[0]).NamespaceName) : null;
        }

        /// <summary>The addresses in a ProbeMatches that answers the Probe with the given id.</summary>
        public static string[] AdresyOdpowiedzi(byte[] dane, string id)
        {
            XElement koperta = Czytaj(dane);
            if (koperta == null || (string)koperta.Descendants(A + "RelatesTo").FirstOrDefault() != id)
                return new string[0];
            return koperta.Descendants(D + "ProbeMatch").Select(m => m.Element(D + "XAddrs").Value).ToArray();
        }
    }
}
