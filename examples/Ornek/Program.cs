/*
 * A console front end to the sample jobs. Main picks a command by the first argument and the
 * argument count, then fills a job object's properties from the remaining arguments. It either
 * runs the job directly (renkli, kisi) or hands it to Calistir, which triggers the query by
 * reading the named property through reflection. Yaz prints the readable properties by reflection,
 * so the output follows whatever the job exposes. The exit code is the job's error code for the
 * first two commands, 0 or 1 from the query result for the others, and 2 for a usage error.
 */
using System;
using System.Globalization;
using System.Reflection;
using ColorEncrypt;
using Drasalor.Kps.v2;
using Elroro.Kps.Sample.Net.Utilities;
using Elroro.Kps.Sample.Net.WCF;
using KPS;

namespace Ornek
{
    /// <summary>
    /// One command per job; each sets the job's inputs from the command line, runs it and prints
    /// what its properties hold. The KPS commands take the routing service's address from the
    /// BindingBilesikKutukSorgulaKimlikNoServis endpoint in App.config.
    /// </summary>
    internal static class Program
    {
        private const string Kullanim = @"Kullanim:
  Ornek renkli <json>
  Ornek kisi <kullanici> <sifre> <tc kimlik no>
  Ornek bilesik <kullanici> <sifre> <tc kimlik no>
  Ornek adresno <kullanici> <sifre> <tc kimlik no>
  Ornek kisibilgileri <kullanici> <sifre> <tc kimlik no>
  Ornek kisibilgi <kullanici> <sifre> <ad> <soyad> <anne ad> <baba ad> <dogum tarihi yyyy-aa-gg> <dogum yeri> <0 erkek|1 kadin>
  Ornek kayityeri <kullanici> <sifre> <aile sira no> <birey sira no> <cilt> <ilce kodu>";

        private static int Main(string[] args)
        {
            // Looked up on every run, before any argument is checked, even for renkli, which does
            // not use it.
            string routing = ConfigSettings.GetEndpointAddress("BindingBilesikKutukSorgulaKimlikNoServis");
            // With no arguments the switch sees the empty string, which matches no case; a known
            // command with the wrong argument count also fails its when clause and falls to the
            // usage text.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "renkli" when args.Length == 2:
                    Enc enc = new Enc { Json = args[1] };
                    enc.Encryption();
                    Yaz(enc);
                    return enc.ErrorCode;
                case "kisi" when args.Length == 4:
                    Kisi kisi = new Kisi();
                    // long.Parse throws on a non-numeric or out-of-range identity number instead
                    // of printing the usage text.
                    kisi.KisiSorgula(args[1], args[2], long.Parse(args[3]));
                    Yaz(kisi);
                    return kisi.HataKodu;
                case "bilesik" when args.Length == 4:
                    return Calistir(new Elroro.Kps.Sample.Net.WCF.KisiBilgileri { fnSetEndPoint = routing, fnSetUserName = args[1], fnSetPassword = args[2], ArananTCKimlikNo = args[3] }, "TCKimlikNoSorgula");
                case "adresno" when args.Length == 4:
                    return Calistir(new AdresNoBilgisi { fnSetEndPoint = routing, fnSetUserName = args[1], fnSetPassword = args[2], TCKimlikNo = args[3] }, "AdresNoSorgula");
                case "kisibilgileri" when args.Length == 4:
                    return Calistir(new Drasalor.Kps.v2.KisiBilgileri { fnSetEndPoint = routing, fnSetUserName = args[1], fnSetPassword = args[2], ArananTCKimlikNo = args[3] }, "TCKimlikNoSorgula");
                // Ten arguments: command, user, password, then seven person fields. For example,
                // "1980-05-14" at args[7] is parsed with the invariant culture, and "0" or "1" at
                // args[9] becomes Cinsiyet.
                case "kisibilgi" when args.Length == 10:
                    return Calistir(new SorgulaKisiBilgi
                    {
                        fnSetEndPoint = routing, fnSetUserName = args[1], fnSetPassword = args[2], Ad = args[3], Soyad = args[4], AnneAd = args[5], BabaAd = args[6],
                        DogumTarih = DateTime.Parse(args[7], CultureInfo.InvariantCulture), DogumYer = args[8], Cinsiyet = int.Parse(args[9])
                    }, "KisiBilgisindenTCNoBul");
                case "kayityeri" when args.Length == 7:
                    return Calistir(new SorgulaKayitYeri { fnSetEndPoint = routing, fnSetUserName = args[1], fnSetPassword = args[2], AileSiraNo = args[3], BireySiraNo = args[4], CiltNo = args[5], Ilce = int.Parse(args[6]) }, "KayitYerindenTCNoBul");
                default:
                    Console.Error.WriteLine(Kullanim);
                    return 2;
            }
        }

        /// <summary>
        /// Reads the job's bool property, which runs the query, then prints it and the rest.
        /// </summary>
        private static int Calistir(object nesne, string isAdi)
        {
            // Reading this property is what sends the query. A name that matches no public
            // property makes GetProperty return null, and the GetValue call then throws.
            object sonuc = nesne.GetType().GetProperty(isAdi).GetValue(nesne);
            Console.WriteLine(isAdi + ": " + sonuc);
            Yaz(nesne, isAdi);
            // Only a boxed true gives exit code 0; false, null or any non-bool result gives 1.
            return true.Equals(sonuc) ? 0 : 1;
        }

        private static void Yaz(object nesne, string haric = null)
        {
            foreach (PropertyInfo ozellik in nesne.GetType().GetProperties())
            {
                // Skips the property Calistir has already printed, so its query is not run a
                // second time. It also skips every fnSet-prefixed input, such as the endpoint,
                // user name and password.
                if (ozellik.CanRead && ozellik.Name != haric && !ozellik.Name.StartsWith("fnSet"))
                    Console.WriteLine(ozellik.Name + ": " + ozellik.GetValue(nesne));
            }
        }
    }
}
