/*
 * Fetches one person's record and residence address through two token-secured service calls, then
 * copies the replies into the flat text and number properties of a COM-exposed object. KisiSorgula
 * resets the error pair and gets one token that serves both channels. It checks each reply through
 * Hata, then writes the record with KutukYaz and the address with AdresYaz. Any exception on that
 * path lands in the catch, including one from a null part of a reply that the mapping reads
 * without a guard. The properties are the only shared state, and each call overwrites them field
 * by field.
 */
namespace KPS
{
    using System;
    using System.IdentityModel.Tokens;
    using System.Runtime.InteropServices;
    using Elroro.Kps.Sample.Net.Utilities;
    using Elroro.Kps.Sample.WCF.Utilities;
    using KPS.BilesikKutukSorgula;
    using KPS.TCKimlikAdresSorgula;
    using Microsoft.IdentityModel.Protocols.WSTrust;

    /// <summary>
    /// Reads one citizen's registry record and residence address from KPS into its properties.
    /// </summary>
    [Guid("93795F14-A294-4F77-A8A3-45E080B3DAC3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Kisi : IKisi
    {
        #region Property
        /// <summary>
        /// With AutoDual, the generated class interface follows the public members. Adding,
        /// removing or reordering properties changes what early-bound COM clients bind to.
        /// </summary>
        public int HataKodu { get; set; }
        public string HataMesaji { get; set; }
        public string TCKimlikNo { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
        public string DogumTarih { get; set; }
        public long AnneTCKimlikNo { get; set; }
        public string AnneAd { get; set; }
        public string BabaAd { get; set; }
        public string DogumYer { get; set; }
        public string Cinsiyet { get; set; }
        public string MedeniHal { get; set; }
        public string CuzdanSeri { get; set; }
        public string CuzdanNo { get; set; }
        public string SeriNo { get; set; }
        public string AdresTipi { get; set; }
        public string KimlikIlKod { get; set; }
        public string KimlikIl { get; set; }
        public string KimlikIlceKod { get; set; }
        public string KimlikIlce { get; set; }
        public string Cilt { get; set; }
        public string AileSiraNo { get; set; }
        public string BireySiraNo { get; set; }
        public string DogumYerKod { get; set; }
        public string AdrsUlke { get; set; }
        public int AdrsIlKodu { get; set; }
        public string AdrsIl { get; set; }
        public int AdrsIlceKodu { get; set; }
        public string AdrsIlce { get; set; }
        public string AdrsMahalle { get; set; }
        public string AdrsCSBM { get; set; }
        public string AdrsDisKapiNo { get; set; }
        public string AdrsIcKapiNo { get; set; }
        #endregion

        /// <summary>
        /// Gets a token with the given user, then asks the composite registry and the address
        /// services for the ID. HataKodu 0 and an empty HataMesaji mean success; a service or
        /// record error leaves its Kod and Aciklama there, an exception -1 and its message.
        /// </summary>
        public void KisiSorgula(string LoginUser, string LoginPass, long TCKimlikNo)
        {
            // Only the error pair is reset. The record and address properties keep an earlier
            // call's values until they are overwritten, so callers must check HataKodu first.
            this.HataKodu = 0;
            this.HataMesaji = "";

            try
            {
                KPSConfiguration.Instance.Username = LoginUser;
                KPSConfiguration.Instance.Password = LoginPass;
                SecurityToken token = KPSServiceFactory.Instance.CreateToken();

                BilesikKutukSorgulaKimlikNoServisClient kutukClient = new BilesikKutukSorgulaKimlikNoServisClient();
                kutukClient.ChannelFactory.ConfigureChannelFactory();
                BilesikKutukBilgileriSonucu kutukSonucu = ChannelFactoryOperations.CreateChannelWithIssuedToken(kutukClient.ChannelFactory, token)
                    .Sorgula(new[] { new BilesikKutukSorgulaKimlikNoSorguKriteri { KimlikNo = TCKimlikNo } });
                // The || short-circuits, so element 0 is indexed only when there is no
                // request-level error. An empty SorguSonucu throws an index exception, which the
                // catch turns into -1.
                if (Hata(kutukSonucu.HataBilgisi) || Hata(kutukSonucu.SorguSonucu[0].HataBilgisi))
                    return;
                // The record is written before the address call. An address error therefore leaves
                // the record properties filled while HataKodu is nonzero.
                KutukYaz(kutukSonucu.SorguSonucu[0].TCVatandasiKisiKutukleri);

                // The token obtained above is reused for this second channel.
                KimlikNoSorgulaAdresServisClient adresClient = new KimlikNoSorgulaAdresServisClient();
                adresClient.ChannelFactory.ConfigureChannelFactory();
                KimlikNoileKisiAdresBilgileriSonucu adresSonucu = ChannelFactoryOperations.CreateChannelWithIssuedToken(adresClient.ChannelFactory, token)
                    .Sorgula(new[] { new KimlikNoileAdresSorguKriteri { KimlikNo = TCKimlikNo } });
                if (Hata(adresSonucu.HataBilgisi) || Hata(adresSonucu.SorguSonucu[0].HataBilgisi))
                    return;
                AdresYaz(adresSonucu.SorguSonucu[0].YerlesimYeriAdresi);
            }
            catch (Exception ex)
            {
                // Failures from the token request, either call or the mapping all end here. They
                // set the error pair but leave any properties already written.
                this.HataKodu = -1;
                this.HataMesaji = ex.Message;
            }
        }

        /// <summary>
        /// Any non-null block counts as failure, even one with Kod 0. Kod 5 with a text gives
        /// HataKodu 5 and that text; a null Kod gives -1.
        /// </summary>
        private bool Hata(Parametre hataBilgisi)
        {
            if (hataBilgisi == null)
                return false;
            this.HataKodu = hataBilgisi.Kod ?? -1;
            this.HataMesaji = hataBilgisi.Aciklama;
            return true;
        }

        private void KutukYaz(TCVatandasiKisiKutukleri kutuk)
        {
            KisiBilgisi kisi = kutuk.KisiBilgisi;
            // A missing TCKimlikNo gives an empty string, because ToString on an empty Nullable
            // returns "".
            this.TCKimlikNo = kisi.TCKimlikNo.ToString();
            this.Ad = kisi.TemelBilgisi.Ad;
            this.Soyad = kisi.TemelBilgisi.Soyad;
            // Day, month and year are zero-padded, so 5, 3 and 1980 come out as 05/03/1980.
            this.DogumTarih = string.Format("{0:00}/{1:00}/{2:0000}", kisi.TemelBilgisi.DogumTarih.Gun, kisi.TemelBilgisi.DogumTarih.Ay, kisi.TemelBilgisi.DogumTarih.Yil);
            // A missing AnneTCKimlikNo is stored as 0, because the property is a plain long.
            this.AnneTCKimlikNo = kisi.AnneTCKimlikNo ?? 0;
            this.AnneAd = kisi.TemelBilgisi.AnneAd;
            this.BabaAd = kisi.TemelBilgisi.BabaAd;
            this.DogumYer = kisi.TemelBilgisi.DogumYer;
            // Cinsiyet and MedeniHal are null-guarded and become null when absent. TemelBilgisi
            // and KayitYeriBilgisi are not guarded, so their absence throws.
            this.Cinsiyet = kisi.TemelBilgisi.Cinsiyet?.Aciklama;
            this.MedeniHal = kisi.DurumBilgisi?.MedeniHal?.Aciklama;
            // The zero-padded widths are this library's: 3 for the card series, 6 for the card
            // number, 4 for the volume and 5 for the order numbers and the birth place code.
            this.CuzdanSeri = Doldur(kutuk.NufusCuzdaniBilgisi?.Seri, 3);
            this.CuzdanNo = Doldur(kutuk.NufusCuzdaniBilgisi?.No, 6);
            this.SeriNo = kutuk.TCKKBilgisi?.SeriNo;
            // A null Il or Ilce Kod gives an empty string; a null Il or Ilce block throws.
            this.KimlikIlKod = kisi.KayitYeriBilgisi.Il.Kod.ToString();
            this.KimlikIl = kisi.KayitYeriBilgisi.Il.Aciklama;
            this.KimlikIlceKod = kisi.KayitYeriBilgisi.Ilce.Kod.ToString();
            this.KimlikIlce = kisi.KayitYeriBilgisi.Ilce.Aciklama;
            this.Cilt = Doldur(kisi.KayitYeriBilgisi.Cilt.Kod, 4);
            this.AileSiraNo = Doldur(kisi.KayitYeriBilgisi.AileSiraNo, 5);
            this.BireySiraNo = Doldur(kisi.KayitYeriBilgisi.BireySiraNo, 5);
            this.DogumYerKod = Doldur(kisi.DogumYerKod, 5);
        }

        private void AdresYaz(YerlesimYeriAdresi adres)
        {
            this.AdresTipi = adres.AdresTip?.Aciklama;
            // Both address forms the service gives are addresses in Türkiye.
            this.AdrsUlke = "TÜRKİYE";
            // The centre form is used whenever it is set. Otherwise the town form is used, and a
            // null BeldeAdresi throws into the caller's catch.
            if (adres.IlIlceMerkezAdresi != null)
            {
                KimlikNoileIlIlceMerkezi merkez = adres.IlIlceMerkezAdresi;
                AdresYaz(merkez.IlKodu, merkez.Il, merkez.IlceKodu, merkez.Ilce, merkez.Mahalle, merkez.Csbm, merkez.DisKapiNo, merkez.IcKapiNo);
            }
            else
            {
                KimlikNoileBeldeAdresi belde = adres.BeldeAdresi;
                AdresYaz(belde.IlKodu, belde.Il, belde.IlceKodu, belde.Ilce, belde.Mahalle, belde.Csbm, belde.DisKapiNo, belde.IcKapiNo);
            }
        }

        /// <summary>
        /// Missing province and district codes become 0, because AdrsIlKodu and AdrsIlceKodu are
        /// plain ints. The text parts pass through as they are, null included.
        /// </summary>
        private void AdresYaz(int? ilKodu, string il, int? ilceKodu, string ilce, string mahalle, string csbm, string disKapiNo, string icKapiNo)
        {
            this.AdrsIlKodu = ilKodu ?? 0;
            this.AdrsIl = il;
            this.AdrsIlceKodu = ilceKodu ?? 0;
            this.AdrsIlce = ilce;
            this.AdrsMahalle = mahalle;
            this.AdrsCSBM = csbm;
            this.AdrsDisKapiNo = disKapiNo;
            this.AdrsIcKapiNo = icKapiNo;
        }

        /// <summary>
        /// A null value returns null rather than zeros, and so does an empty int?, because it boxes
        /// to null. Padding never truncates: Doldur(42, 5) is "00042", and Doldur(1234567, 6) stays
        /// "1234567".
        /// </summary>
        private static string Doldur(object deger, int uzunluk)
        {
            return deger?.ToString().PadLeft(uzunluk, '0');
        }
    }
}
