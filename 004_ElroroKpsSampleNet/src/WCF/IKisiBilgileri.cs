/*
 * Declares COM-facing contracts for address-number and person lookups that exchange all state
 * through properties, with no methods. Callers supply the endpoint, credentials and an identity
 * number through settable properties, then read a boolean and the string result fields. The three
 * interfaces repeat the same write-only configuration setters.
 */
using Elroro.Kps.Sample.Net.Utilities;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using Elroro.Kps.Sample.WCF.Utilities;

namespace Elroro.Kps.Sample.Net.WCF
{
    /// <summary>
    /// ComVisible exposes this interface to COM clients.
    /// </summary>
    [ComVisible(true)]
    public interface IAdresNoBilgisi
    {
        /// <summary>
        /// Write-only: the value can be supplied through the interface but never read back.
        /// </summary>
        string fnSetEndPoint { set; }

        string fnSetUserName { set; }

        string fnSetPassword { set; }

        string TCKimlikNo { get; set; }

        /// <summary>
        /// A get-only bool, so COM callers read it like a field rather than calling it.
        /// </summary>
        bool AdresNoSorgula { get; }

        string AdresNo { get; }

        string HataKodu { get; }
    }

    [ComVisible(true)]
    public interface IKisiBilgileri
    {
        string fnSetEndPoint { set; }

        string fnSetUserName { set; }

        string fnSetPassword { set; }

        string ArananTCKimlikNo { get; set; }

        bool TCKimlikNoSorgula { get; }

        string HataKodu { get; }

        string Ad { get; }

        string Soyad { get; }

        /// <summary>
        /// Every result value, including dates and codes, is typed as string.
        /// </summary>
        string DogumTarih { get; }

        string AnneAd { get; }

        string BabaAd { get; }

        string DogumYer { get; }

        string AileSiraNo { get; }

        string BireySiraNo { get; }

        string Cilt { get; }

        string Il { get; }

        string Ilce { get; }

        string IlKod { get; }

        string IlceKod { get; }

        string Cinsiyet { get; }
    }

    /// <summary>
    /// This interface has no ComVisible attribute, so it uses the assembly's default COM
    /// visibility. It holds every member of IKisiBilgileri, in a different order, plus TCKimlikNo,
    /// MedeniHal, CuzdanSeri, CuzdanNo, SeriNo and DogumYerKod.
    /// </summary>
    public interface IKisiBilgileri_1
    {
        string fnSetEndPoint { set; }

        string fnSetUserName { set; }

        string fnSetPassword { set; }

        string ArananTCKimlikNo { get; set; }

        bool TCKimlikNoSorgula { get; }

        string HataKodu { get; }

        string TCKimlikNo { get; }

        string Ad { get; }

        string Soyad { get; }

        string DogumTarih { get; }

        string AnneAd { get; }

        string BabaAd { get; }

        string DogumYer { get; }

        string Cinsiyet { get; }

        string MedeniHal { get; }

        string CuzdanSeri { get; }

        string CuzdanNo { get; }

        string SeriNo { get; }

        string IlKod { get; }

        string Il { get; }

        string IlceKod { get; }

        string Ilce { get; }

        string Cilt { get; }

        string AileSiraNo { get; }

        string BireySiraNo { get; }

        string DogumYerKod { get; }
   
    }
}
