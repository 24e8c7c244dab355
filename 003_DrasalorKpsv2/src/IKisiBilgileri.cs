/*
 * Three COM-visible interfaces of query objects. Each takes its endpoint, user name, password and
 * search inputs through write-only properties, gives results through read-only ones, and has a
 * bool getter named after the query. Without an InterfaceType attribute they are dual interfaces,
 * so member order fixes the slot each early-bound client calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Drasalor.Kps.v2
{
    /// <summary>
    /// The public members of KisiBilgileri, exposed to COM.
    /// </summary>
    [ComVisible(true)]
    public interface IKisiBilgileri
    {
        /// <summary>
        /// These are setter-only, so a COM client can assign them but never read them back.
        /// </summary>
        string fnSetEndPoint { set; }

        string fnSetUserName { set; }

        string fnSetPassword { set; }

        string ArananTCKimlikNo { set; }

        string HataKodu { get; }

        string Ad { get; }

        string Soyad { get; }

        string DogumTarih { get; }

        string AnneAd { get; }

        string BabaAd { get; }

        string DogumYer { get; }

        string AileSiraNo { get; }

        string BireySiraNo { get; }

        string Cilt { get; }

        string Il { get; }

        string Ilce { get; }

        Int32 IlKod { get; }

        Int32 IlceKod { get; }

        string Cinsiyet { get; }

        bool TCKimlikNoSorgula { get; }
    }

    /// <summary>
    /// The public members of SorgulaKisiBilgi, exposed to COM.
    /// </summary>
    [ComVisible(true)]
    public interface ISorgulaKisiBilgi
    {
        string fnSetEndPoint { set; }

        string fnSetUserName { set; }

        string fnSetPassword { set; }

        string Ad { set; }

        string Soyad { set; }

        /// <summary>
        /// This is a DateTime, while the KisiSorgulaKisiBilgi criterion takes the day, month and
        /// year as separate ints.
        /// </summary>
        DateTime DogumTarih { set; }

        string AnneAd { set; }

        string BabaAd { set; }

        string DogumYer { set; }

        int Cinsiyet { set; }

        string HataKodu { get; }

        Int64 TCKimlikNo { get; }

        bool KisiBilgisindenTCNoBul { get; }
    }

    /// <summary>
    /// The public members of SorgulaKayitYeri, exposed to COM.
    /// </summary>
    [ComVisible(true)]
    public interface ISorgulaKayitYeri
    {
        string fnSetEndPoint { set; }

        string fnSetUserName { set; }

        string fnSetPassword { set; }

        /// <summary>
        /// These are strings, while KayitYerindenKisiSorguKriteri takes the same fields as ints.
        /// </summary>
        string AileSiraNo { set; }

        string BireySiraNo { set; }

        string CiltNo { set; }

        /// <summary>
        /// An int code, matching the int Ilce of the KayitYeri criterion.
        /// </summary>
        int Ilce { set; }

        string HataKodu { get; }

        Int64 TCKimlikNo { get; }

        bool KayitYerindenTCNoBul { get; }
    }
}
