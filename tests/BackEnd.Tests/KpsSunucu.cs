using System;
using System.Reflection;
using System.ServiceModel;
using Elroro.Kps.Sample.Net.Utilities;
using Elroro.Kps.Sample.WCF.Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// Starts the stand-in KPS server on the port of the tests' App.config for the tests of the
    /// KPS collection.
    /// </summary>
    public sealed class KpsSunucu : IDisposable
    {
        public const string Kullanici = "kpstest";
        public const string Sifre = "Kps.Test.2026";
        public static readonly string Routing = ConfigSettings.GetEndpointAddress("BindingBilesikKutukSorgulaKimlikNoServis");

        private readonly ServiceHost host = KpsServer.Program.Start(new Uri(Routing).Port);

        /// <summary>
        /// KPSServiceFactory keeps one token per process until it expires; a test of the token
        /// request drops it first.
        /// </summary>
        public static void JetonuUnut()
        {
            typeof(KPSServiceFactory).GetField("token", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(KPSServiceFactory.Instance, null);
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    [CollectionDefinition("KPS")]
    public class KpsKoleksiyonu : ICollectionFixture<KpsSunucu>
    {
    }
}
