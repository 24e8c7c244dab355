// Stand-in for the KPS servers, which can't be reached from here: a console program that serves the
// STS at /Services/Issuer.svc and every KPS service this program calls at
// /Services/RoutingService.svc, on 127.0.0.1, answering from the users and people in kisiler.xml.
namespace KpsServer
{
    using System;
    using System.IO;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8734;
            Start(port);
            Console.WriteLine("KPS stand-in: http://127.0.0.1:" + port + "/Services/Issuer.svc and /Services/RoutingService.svc");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens both services on the port and returns their host; closing it stops them.
        /// </summary>
        public static ServiceHost Start(int port)
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath);
            KpsServis servis = new KpsServis(XDocument.Load(Path.Combine(folder, "kisiler.xml")));
            Uri services = new Uri("http://127.0.0.1:" + port + "/Services/");
            ServiceHost host = new ServiceHost(servis, services);
            Binding binding = new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8), new HttpTransportBindingElement());

            // Mono's HTTP transport hands every POST on a port to the first listener, so all
            // endpoints listen on the one folder URI and are told apart by SOAP action.
            host.AddServiceEndpoint(typeof(IssuerServis), binding, "Issuer.svc", services);
            foreach (Type contract in KpsServis.RoutingContracts)
                host.AddServiceEndpoint(contract, binding, "RoutingService.svc", services);
            host.Open();
            return host;
        }
    }
}
