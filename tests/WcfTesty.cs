/*
 * End-to-end tests for the WCF demos: each test starts a host executable as a child process, waits
 * until it prints "started", then calls it through a client program or a ChannelFactory proxy and
 * checks the output or the returned values. Host and Zatrzymaj bracket every test in try/finally
 * so the host process is stopped even when an assertion fails. The xUnit collection runs these
 * tests one after another, so hosts that bind the same fixed ports never overlap.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using GeometryServiceLibrary;
using GeometryServiceLibrary.DataTransferObjects;
using GreetingServiceLibrary;
using Xunit;

namespace Testy
{
    [Collection("WCF")]
    public class WcfTesty
    {
        /// <summary>Uruchamia host i czeka, aż wypisze "started"; zwraca wypisane do tej chwili wiersze.</summary>
        static Process Host(string nazwa, List<string> wiersze)
        {
            // The host's standard output is read line by line below, so Pomocnik.Start must return
            // the process with output redirected.
            Process host = Pomocnik.Start(Pomocnik.Exe(nazwa));
            string wiersz;
            // ReadLine blocks until the host writes a line or closes its output. A host that stays
            // silent without exiting therefore stalls the test here.
            while ((wiersz = host.StandardOutput.ReadLine()) != null)
            {
                wiersze.Add(wiersz);
                // Every line up to and including the one containing "started" is kept in wiersze,
                // so callers can inspect the endpoint listing the host printed while starting.
                if (wiersz.Contains("started"))
                    return host;
            }
            // Output ended before "started" appeared, so the host has exited or failed. The
            // collected lines and its whole error stream go into the exception message.
            throw new Exception(nazwa + " nie wystartował: " + string.Join("\n", wiersze) + host.StandardError.ReadToEnd());
        }

        static void Zatrzymaj(Process host)
        {
            // Two newlines answer the host's prompts to press Enter. Closing input afterwards
            // makes any further read see end of stream instead of blocking.
            host.StandardInput.Write("\n\n");
            host.StandardInput.Close();
            // The host gets 15 seconds to shut down cleanly; after that it is killed, so a hung
            // host cannot outlive the test.
            if (!host.WaitForExit(15000))
                host.Kill();
            host.Dispose();
        }

        static T Kanal<T>(Binding wiazanie, string adres)
        {
            // A new factory and channel are made on every call; the binding type must match the
            // host's endpoint for the address scheme.
            return new ChannelFactory<T>(wiazanie, new EndpointAddress(adres)).CreateChannel();
        }

        [Fact]
        public void HostSelfService_KlientConsoleApp_PolaKolaIProstokata()
        {
            Process host = Host("GeometryServiceHost.SelfService", new List<string>());
            try
            {
                string wynik = Pomocnik.Uruchom(Pomocnik.Exe("GeometryServiceClients.ConsoleApp"), "\n");
                // Expects π·4, the area of a circle of radius 2, and 6 for a 2 by 3 rectangle.
                Assert.Contains("Circle area = " + Math.PI * 4, wynik);
                Assert.Contains("Rectangle area = 6", wynik);
            }
            finally { Zatrzymaj(host); }
        }

        [Fact]
        public void KlientConsoleApp_BezHosta_NieLaczySie()
        {
            // With no host running, the client is expected to print the connection exception's
            // name and never reach the area output.
            string wynik = Pomocnik.Uruchom(Pomocnik.Exe("GeometryServiceClients.ConsoleApp"), "\n");
            Assert.Contains("EndpointNotFoundException", wynik);
            Assert.DoesNotContain("Circle area", wynik);
        }

        [Fact]
        public void HostTcp_OdpowiadaHi()
        {
            Process host = Host("GreetingServiceHosts.Tcp", new List<string>());
            try
            {
                Assert.Equal("Hi!", Kanal<IGreetingService>(new NetTcpBinding(), "net.tcp://localhost:2111/GreetingService").SayHello());
            }
            finally { Zatrzymaj(host); }
        }

        [Fact]
        public void HostSimplifiedConfiguration_DwaDomyslnePunktyKoncoweOdpowiadaja()
        {
            var wiersze = new List<string>();
            Process host = Host("GeometryServiceHosts.SimplifiedConfigurationDemo", wiersze);
            try
            {
                string lista = string.Join("\n", wiersze);
                // The host lists its automatically added default endpoints, one HTTP and one TCP,
                // each on its own port.
                Assert.Contains("Address: http://localhost:2210/SimplifiedGeometryService, \n\tBinding: BasicHttpBinding, \n\tContract: IGeometryService", lista);
                Assert.Contains("Address: net.tcp://localhost:2211/SimplifiedGeometryService, \n\tBinding: NetTcpBinding, \n\tContract: IGeometryService", lista);
                var prostokat = new Rectangle { A = 2, B = 3 };
                Assert.Equal(6, Kanal<IGeometryService>(new BasicHttpBinding(), "http://localhost:2210/SimplifiedGeometryService").GetRectangleArea(prostokat));
                Assert.Equal(6, Kanal<IGeometryService>(new NetTcpBinding(), "net.tcp://localhost:2211/SimplifiedGeometryService").GetRectangleArea(prostokat));
            }
            finally { Zatrzymaj(host); }
        }

        [Fact]
        public void HostInlineConfiguration_WsHttpIWsdl()
        {
            const string adres = "http://localhost:8733/Design_Time_Addresses/GeometryServiceLibrary/GeometryService/";
            Process host = Host("GeometryServiceHost.InlineConfiguration", new List<string>());
            try
            {
                // WSHttpBinding has security switched off; the test relies on the host's endpoint
                // accepting that.
                var usluga = Kanal<IGeometryService>(new WSHttpBinding(SecurityMode.None), adres);
                // Compared to 10 decimal places, because the result is a floating-point value sent
                // over the wire.
                Assert.Equal(Math.PI * 4, usluga.GetCircleArea(new Circle { Radius = 2 }), 10);
                Assert.Equal(6, usluga.GetRectangleArea(new Rectangle { A = 2, B = 3 }));
                // Appending ?wsdl to the base address fetches the service's published metadata.
                Assert.Contains("wsdl:definitions", new WebClient().DownloadString(adres + "?wsdl"));
            }
            finally { Zatrzymaj(host); }
        }

        [Fact]
        public void HostDiscoveryEnabled_KlientDiscoveryEnabled_OdnajdujeUslugePrzezWsDiscovery()
        {
            Process host = Host("GeometryServiceHosts.DiscoveryEnabled", new List<string>());
            try
            {
                string wynik = Pomocnik.Uruchom(Pomocnik.Exe("GeometryServiceClients.DiscoveryEnabled"), "\n");
                Assert.Contains("Service discovered", wynik);
                Assert.Contains("GetRectangleArea with 2 and 3 result 6", wynik);
            }
            finally { Zatrzymaj(host); }
        }

        [Fact]
        public void KlientDiscoveryEnabled_BezHosta_PytaIKonczyPoN()
        {
            // "n" answers the client's prompt to keep looking, so the client stops after the first
            // search that finds nothing.
            string wynik = Pomocnik.Uruchom(Pomocnik.Exe("GeometryServiceClients.DiscoveryEnabled"), "n\n");
            Assert.Contains("Service not found, keep looking? (y/n)", wynik);
            Assert.Contains("Discovery client did his job.", wynik);
            Assert.DoesNotContain("Service discovered", wynik);
        }
    }
}
