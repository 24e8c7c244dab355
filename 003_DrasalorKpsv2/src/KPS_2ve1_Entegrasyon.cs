/*
 * Three classes each wrap one lookup against the identity-sharing web services. KisiBilgileri
 * turns an ID number into personal and registry details, SorgulaKisiBilgi turns personal details
 * into an ID number, and SorgulaKayitYeri turns registry coordinates into an ID number. Each class
 * is used by setting its write-only inputs and then reading its bool query property, whose getter
 * does the whole request. That getter resets the outputs, builds a WS2007HttpBinding that carries
 * an issued token over HTTPS, creates a channel through ChannelFactoryOperations with a fresh
 * token from KPSServiceFactory, sends one criterion to ListeleCoklu and closes the factory. Errors
 * come back through HataKodu with a prefix: "(s)" for a service-level error, "(k)" for a
 * per-record error and "(e)" for an exception. The endpoint, user name and password setters of all
 * three classes write to the same KPSConfiguration.Instance, so a value set through one object is
 * seen by every other.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using Elroro.Kps.Sample.Net.Utilities;
using Elroro.Kps.Sample.WCF.Utilities;
using System.IdentityModel.Selectors;
using Drasalor.Kps.v2.KPSKimlik;
using System.IdentityModel.Tokens;
using Microsoft.IdentityModel.Protocols.WSTrust;
using Drasalor.Kps.v2.KisiSorgulaKisiBilgi;
using Drasalor.Kps.v2.KisiSorgulaKayitYeri;
using Elroro.Kps.Sample.Net.WCF.KisiListele;

namespace Drasalor.Kps.v2
{
    /// <summary>
    /// Kimlik Paylaşım Sistemi webservislerine bağlanarak istenilen kişi bilgilerini sorgular.
    /// </summary>
    public class KisiBilgileri : IKisiBilgileri
    {
        #region public alanlar

        /// <summary>
        /// KPS endpoint set etmek için kullanılır.
        /// </summary>
        public string fnSetEndPoint
        {
            // Write-only, and the value is stored in the shared KPSConfiguration singleton rather
            // than in this object, so it also applies to SorgulaKisiBilgi and SorgulaKayitYeri.
            set { KPSConfiguration.Instance.EndPoint = value; }
        }
        /// <summary>
        /// KPS kullanıcı id set etmek için kullanılır.
        /// </summary>
        public string fnSetUserName
        {
            set { KPSConfiguration.Instance.Username = value; }
        }
        /// <summary>
        /// KPS password set etmek için kullanılır.
        /// </summary>
        public string fnSetPassword
        {
            set { KPSConfiguration.Instance.Password = value; }
        }
        /// <summary>
        /// KPS servisinden sonuç döndürmesi için arayacağımız TC kimlik numarasını set ediyoruz
        /// </summary>
        public string ArananTCKimlikNo
        {
            // Write-only input for TCKimlikNoSorgula. It is kept as a string and parsed to Int64
            // only when the query runs, so a bad value shows up then as an "(e)" error, not here.
            set { _ArananTCKimlikNo = value; }
        }
        /// <summary>
        /// KPS bağlantı problemi varsa private variable'a belirtiliyor onu okuyoruz
        /// </summary>
        public string HataKodu
        {
            // Null after a query that ran without errors; otherwise it holds the last message with
            // its "(s)", "(k)" or "(e)" prefix. TCKimlikNoSorgula also returns true for "(s)" and
            // "(k)", so this is the only way to tell those cases from success.
            get { return _HataKodu; }
        }
        /// <summary>
        /// Kullanıcı Adı
        /// </summary>
        public string Ad
        {
            get { return _Ad; }
        }
        /// <summary>
        /// Kullanıcı Soyadı
        /// </summary>
        public string Soyad
        {
            get { return _Soyad; }
        }
        /// <summary>
        /// Doğum Tarihi
        /// </summary>
        public string DogumTarih
        {
            // Filled as day/month/year joined with slashes by TCKimlikNoSorgula; null before a
            // query and after any query that filled no record.
            get { return _DogumTarih; }
        }
        /// <summary>
        /// Anne Adı
        /// </summary>
        public string AnneAd
        {
            get { return _AnneAd; }
        }
        /// <summary>
        /// Baba Adı
        /// </summary>
        public string BabaAd
        {
            get { return _BabaAd; }
        }
        /// <summary>
        /// Doğum Yeri
        /// </summary>
        public string DogumYer
        {
            get { return _DogumYer; }
        }
        /// <summary>
        /// Aile Sıra Numarası
        /// </summary>
        public string AileSiraNo
        {
            get { return _AileSiraNo; }
        }
        /// <summary>
        /// Birey Sıra Numarası
        /// </summary>
        public string BireySiraNo
        {
            get { return _BireySiraNo; }
        }
        /// <summary>
        /// Cilt
        /// </summary>
        public string Cilt
        {
            get { return _Cilt; }
        }
        /// <summary>
        /// Il
        /// </summary>
        public string Il
        {
            get { return _Il; }
        }
        /// <summary>
        /// Ilçe
        /// </summary>
        public string Ilce
        {
            get { return _Ilce; }
        }

        /// <summary>
        /// Il
        /// </summary>
        public Int32 IlKod
        {
            // Numeric form of the province code; 0 before a query and after any query that filled
            // no record, because the getter resets it.
            get { return _IlKod; }
        }
        /// <summary>
        /// Ilçe
        /// </summary>
        public Int32 IlceKod
        {
            get { return _IlceKod; }
        }
        /// <summary>
        /// Cinsiyet
        /// </summary>
        public string Cinsiyet
        {
            get { return _Cinsiyet; }
        }

        #endregion
        #region private alanlar

        /// <summary>
        /// Output fields; each is written only by TCKimlikNoSorgula, which clears them at the start
        /// of every read.
        /// </summary>
        private string _Ad;
        private string _Soyad;
        private string _DogumTarih;
        private string _AnneAd;
        private string _BabaAd;
        private string _DogumYer;
        private string _AileSiraNo;
        private string _BireySiraNo;
        private string _Cilt;
        private string _Il;
        private string _Ilce;
        private string _Cinsiyet;
        /// <summary>
        /// The only input field, and the query does not clear it, so reading TCKimlikNoSorgula
        /// again repeats the lookup for the same number.
        /// </summary>
        private string _ArananTCKimlikNo;
        private string _HataKodu;
        private Int32 _IlKod;
        private Int32 _IlceKod;
        
        #endregion
        
        #region public metodlar

        /// <summary>
        /// Reading this property sends a new request to the service every time, so it has side
        /// effects and is not a plain value. It returns false only when an exception is thrown;
        /// errors reported by the service still give true with HataKodu set.
        /// </summary>
        public bool TCKimlikNoSorgula
        {
            get
            {
                ChannelFactory<KisiSorgulaTCKimlikNoServis> KisiSorgulaTCKimlikNoServisfactory = null;
                try
                {
                    // Clearing first means a failed or error-carrying query leaves no values from
                    // an earlier call on the same instance.
                    this._Ad = this._Soyad = this._DogumTarih = this._AnneAd = this._BabaAd = this._DogumYer = this._AileSiraNo = null;
                    this._BireySiraNo = this._Cilt = this._Il = this._Ilce = this._Cinsiyet = this._HataKodu = null;
                    this._IlKod = this._IlceKod = 0;

                    #region policy
                    // Transport security with message credentials: HTTPS protects the channel, and
                    // the client proves its identity with an issued token in each message instead
                    // of HTTP or proxy authentication.
                    WS2007HttpBinding spBinding = new WS2007HttpBinding(SecurityMode.TransportWithMessageCredential);
                    spBinding.Security.Mode = SecurityMode.TransportWithMessageCredential;
                    spBinding.Security.Message.ClientCredentialType = MessageCredentialType.IssuedToken;
                    spBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    spBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    // No secure session is negotiated, so every message carries the issued token
                    // itself; only one call is made per factory here.
                    spBinding.Security.Message.EstablishSecurityContext = false;
                    #endregion

                    #region STS client
                    // If building the address or the factory throws, the factory variable is still
                    // null, which is why the catch block calls Abort through ?..
                    KisiSorgulaTCKimlikNoServisfactory = new ChannelFactory<KisiSorgulaTCKimlikNoServis>(spBinding, new EndpointAddress(ConfigSettings.GetEndpointAddress("BindingKisiSorgulaTCKimlikNoServis")));
                    // With interactive support off, WCF will not try to show a credential-picking
                    // UI; the token is supplied in code on the next lines.
                    KisiSorgulaTCKimlikNoServisfactory.Credentials.SupportInteractive = false;
                    ChannelFactoryOperations.ConfigureChannelFactory<KisiSorgulaTCKimlikNoServis>(KisiSorgulaTCKimlikNoServisfactory);
                    // A new token is requested on every read of this property, and the channel is
                    // created with that token attached.
                    KisiSorgulaTCKimlikNoServis KisiSorgulaTCKimlikNoServisproxy = ChannelFactoryOperations.CreateChannelWithIssuedToken<KisiSorgulaTCKimlikNoServis>(KisiSorgulaTCKimlikNoServisfactory, KPSServiceFactory.Instance.CreateToken());
                    #endregion

                    #region TCKimlikNo sorgusu
                    List<KisiSorgulaTCKimlikNoSorguKriteri> kisiSorguKriterleri = new List<KisiSorgulaTCKimlikNoSorguKriteri>();
                    KisiSorgulaTCKimlikNoSorguKriteri ktckimlikno = new KisiSorgulaTCKimlikNoSorguKriteri();
                    // Int64.Parse throws ArgumentNullException for null, FormatException for text
                    // such as "12a" and OverflowException beyond the Int64 range; each ends in the
                    // catch with an "(e)" message and false.
                    ktckimlikno.TCKimlikNo = Int64.Parse(this._ArananTCKimlikNo);
                    kisiSorguKriterleri.Add(ktckimlikno);
                    // The service takes a list of criteria, but only this one criterion is sent
                    // per call.
                    KisiBilgisiSonucu kisiBilgisiSonucu = KisiSorgulaTCKimlikNoServisproxy.ListeleCoklu(kisiSorguKriterleri);
                    // Closing the factory closes the channel it made as well.
                    KisiSorgulaTCKimlikNoServisfactory.Close();
                    #endregion

                    #region hataBilgisi null değilse hata kodu fonksiyona ver
                    // A service-level error skips the record loop, so every output stays cleared
                    // and the getter still returns true.
                    if (kisiBilgisiSonucu.HataBilgisi != null)
                    {
                        this._HataKodu = "(s)" + kisiBilgisiSonucu.HataBilgisi.Aciklama;
                    }
                    else
                    {
                        #region kisiBilgisine for each ile işle
                        // If SorguSonucu is empty, the loop body never runs. The output properties
                        // then stay empty, and the call still returns true.
                        foreach (KisiBilgisi kisiBilgisi in kisiBilgisiSonucu.SorguSonucu)
                        {
                            #region kisiBilgisi HataBilgisi null değilse hata kodu fonksiyona ver
                            if (kisiBilgisi.HataBilgisi != null)
                            {
                                // A record error overwrites any earlier HataKodu, so with several
                                // records only the last error message survives.
                                this._HataKodu = "(k)" + kisiBilgisi.HataBilgisi.Aciklama;
                            }
                            #endregion
                            else
                            {
                                #region kisibilgisine for each ile işlenmesindeki bilgiyi yerleştir değişkenlere
                                List<KisiBilgisi> deger = kisiBilgisiSonucu.SorguSonucu;

                                // The values are read from the first entry of SorguSonucu, not
                                // from the loop variable kisiBilgisi.
                                this._Ad = deger[0].TemelBilgisi.Ad;
                                this._Soyad = deger[0].TemelBilgisi.Soyad;
                                // The parts are joined without padding, so for integer parts day
                                // 5, month 3 and year 1980 give "5/3/1980".
                                this._DogumTarih = deger[0].TemelBilgisi.DogumTarih.Gun.ToString() + "/" + deger[0].TemelBilgisi.DogumTarih.Ay.ToString() + "/" + deger[0].TemelBilgisi.DogumTarih.Yil.ToString();
                                this._AnneAd = deger[0].TemelBilgisi.AnneAd;
                                this._BabaAd = deger[0].TemelBilgisi.BabaAd;
                                this._DogumYer = deger[0].TemelBilgisi.DogumYer;
                                // Gender, register volume, province and district are kept as their
                                // Aciklama text; province and district codes are also stored
                                // below.
                                this._Cinsiyet = deger[0].TemelBilgisi.Cinsiyet.Aciklama;
                                this._AileSiraNo = deger[0].KayitYeriBilgisi.AileSiraNo.ToString();
                                this._BireySiraNo = deger[0].KayitYeriBilgisi.BireySiraNo.ToString();
                                this._Cilt = deger[0].KayitYeriBilgisi.Cilt.Aciklama;
                                this._Il = deger[0].KayitYeriBilgisi.Il.Aciklama;
                                this._Ilce = deger[0].KayitYeriBilgisi.Ilce.Aciklama;
                                // If Convert.ToInt32 cannot convert a code it throws, and the
                                // getter returns false with an "(e)" message even though the
                                // string fields above are already filled.
                                this._IlKod = Convert.ToInt32(deger[0].KayitYeriBilgisi.Il.Kod);
                                this._IlceKod = Convert.ToInt32(deger[0].KayitYeriBilgisi.Ilce.Kod);

                                #endregion
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // True means the call finished without an exception, not that a person was
                    // found; check HataKodu and the output fields.
                    return true;
                }
                catch (Exception ex)
                {
                    // After a failure the factory is aborted rather than closed, which drops it
                    // without a graceful shutdown.
                    KisiSorgulaTCKimlikNoServisfactory?.Abort();
                    // Only the exception message is kept; its type and stack trace are not stored.
                    this._HataKodu = "(e)" + ex.Message;
                    return false;
                }
            }
        }

        #region Destructor
        /// <summary>
        /// The finalizer has no body and releases nothing; the channel factory is closed or aborted
        /// inside the query getter.
        /// </summary>
        ~KisiBilgileri()
        {

        }
        #endregion

        #region Constructor
        public KisiBilgileri()
        {
        }
        #endregion

        #endregion

    }//end class KisiBilgileri

    /// <summary>
    /// Reverse lookup: the caller sets name, parents' names, birth date, birthplace and gender,
    /// then reads KisiBilgisindenTCNoBul to get TCKimlikNo.
    /// </summary>
    public class SorgulaKisiBilgi : ISorgulaKisiBilgi
    {
        #region public alanlar

        /// <summary>
        /// Same shared KPSConfiguration setters as in KisiBilgileri; setting them here changes them
        /// for all three classes.
        /// </summary>
        public string fnSetEndPoint
        {
            set { KPSConfiguration.Instance.EndPoint = value; }
        }
        public string fnSetUserName
        {
            set { KPSConfiguration.Instance.Username = value; }
        }
        public string fnSetPassword
        {
            set { KPSConfiguration.Instance.Password = value; }
        }
        public string Ad
        {
            set { _Ad = value; }
        }
        public string Soyad
        {
            set { _Soyad = value; }
        }
        /// <summary>
        /// If this is never set, _DogumTarih keeps default(DateTime), so the query sends year 1,
        /// month 1, day 1.
        /// </summary>
        public DateTime DogumTarih
        {
            set { _DogumTarih = value; }
        }
        public string AnneAd
        {
            set { _AnneAd = value; }
        }
        public string BabaAd
        {
            set { _BabaAd = value; }
        }
        public string DogumYer
        {
            set { _DogumYer = value; }
        }
        /// <summary>
        /// 0 is sent as Erkek and any other value as Kadin; the field defaults to 0, so leaving it
        /// unset sends Erkek.
        /// </summary>
        public int Cinsiyet
        {
            set { _Cinsiyet = value; }
        }
        public string HataKodu
        {
            get { return _HataKodu; }
        }
        /// <summary>
        /// 0 means no number was found or the last query failed, since the getter resets it before
        /// every request.
        /// </summary>
        public Int64 TCKimlikNo
        {
            get { return _TCKimlikNo; }
        }
        #endregion
        #region public metodlar

        /// <summary>
        /// KPS servisine kişinin bilgisini göndererek TCKimlikNo sunu geri alıyoruz
        /// </summary>
        public bool KisiBilgisindenTCNoBul
        {
            // Only _TCKimlikNo and _HataKodu are reset; the input fields keep their values between
            // reads, so the same person can be looked up again.
            get
            {
                ChannelFactory<KisiSorgulaKisiBilgiServis> KisiSorgulaKisiBilgiServisfactory = null;
                try
                {
                    this._TCKimlikNo = 0;
                    this._HataKodu = null;

                    #region policy
                    // Built the same way as in KisiBilgileri: HTTPS transport, an issued token in
                    // each message and no secure session.
                    WS2007HttpBinding spBinding = new WS2007HttpBinding(SecurityMode.TransportWithMessageCredential);
                    spBinding.Security.Mode = SecurityMode.TransportWithMessageCredential;
                    spBinding.Security.Message.ClientCredentialType = MessageCredentialType.IssuedToken;
                    spBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    spBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    spBinding.Security.Message.EstablishSecurityContext = false;
                    #endregion

                    #region STS client
                    // This factory uses the person-details contract but reads its address under
                    // the same configuration key, BindingKisiSorgulaTCKimlikNoServis, as the other
                    // two classes.
                    KisiSorgulaKisiBilgiServisfactory = new ChannelFactory<KisiSorgulaKisiBilgiServis>(spBinding, new EndpointAddress(ConfigSettings.GetEndpointAddress("BindingKisiSorgulaTCKimlikNoServis")));
                    KisiSorgulaKisiBilgiServisfactory.Credentials.SupportInteractive = false;
                    ChannelFactoryOperations.ConfigureChannelFactory<KisiSorgulaKisiBilgiServis>(KisiSorgulaKisiBilgiServisfactory);
                    KisiSorgulaKisiBilgiServis ServisProxy = ChannelFactoryOperations.CreateChannelWithIssuedToken<KisiSorgulaKisiBilgiServis>(KisiSorgulaKisiBilgiServisfactory, KPSServiceFactory.Instance.CreateToken());
                    #endregion

                    #region TCKimlikNo sorgusu
                    List<KisiSorgulaKisiBilgiSorguKriteri> kisiSorguKriterleri = new List<KisiSorgulaKisiBilgiSorguKriteri>();

                    // Bilinmeyen is only a starting value; the if/else always replaces it, so for
                    // example 1, 2 or -1 all become Kadin.
                    CstCinsiyet cinsiyet = CstCinsiyet.Bilinmeyen;
                    if (this._Cinsiyet == 0) { cinsiyet = CstCinsiyet.Erkek; }
                    else { cinsiyet = CstCinsiyet.Kadin; }

                    KisiSorgulaKisiBilgiSorguKriteri ktckimlikno = new KisiSorgulaKisiBilgiSorguKriteri();
                    ktckimlikno.Ad = this._Ad;
                    ktckimlikno.Soyad = this._Soyad;
                    ktckimlikno.AnneAd = this._AnneAd;
                    ktckimlikno.BabaAd = this._BabaAd;
                    // Only the date parts are sent, so 14 March 1985 at 10:30 is sent as year
                    // 1985, month 3 and day 14.
                    ktckimlikno.DogumTarihYil = this._DogumTarih.Date.Year;
                    ktckimlikno.DogumTarihAy = this._DogumTarih.Date.Month;
                    ktckimlikno.DogumTarihGun = this._DogumTarih.Date.Day;
                    ktckimlikno.DogumYer = this._DogumYer;
                    ktckimlikno.Cinsiyet = cinsiyet;
                    ktckimlikno.KisiSorguModu = KisiSorguMode.Normal;
                    kisiSorguKriterleri.Add(ktckimlikno);
                    // The single criterion goes to ListeleCoklu, and the factory is closed right
                    // after, before the result is examined.
                    KisiBilgilerindenKisiBilgisiSonucu kisiBilgisiSonucu = ServisProxy.ListeleCoklu(kisiSorguKriterleri);
                    KisiSorgulaKisiBilgiServisfactory.Close();
                    #endregion

                    #region hataBilgisi null değilse hata kodu fonksiyona ver
                    // As in KisiBilgileri, a service error returns true with TCKimlikNo left at 0.
                    if (kisiBilgisiSonucu.HataBilgisi != null)
                    {
                        this._HataKodu = "(s)" + kisiBilgisiSonucu.HataBilgisi.Aciklama;
                    }
                    else
                    {
                        #region kisiBilgisine for each ile işle
                        foreach (KisiBilgilerindenKisiBilgisi kisiBilgisi in kisiBilgisiSonucu.SorguSonucu)
                        {
                            #region kisiBilgisi HataBilgisi null değilse hata kodu fonksiyona ver
                            if (kisiBilgisi.HataBilgisi != null)
                            {
                                // Each record error replaces the previous one, so only the last
                                // "(k)" message remains.
                                this._HataKodu = "(k)" + kisiBilgisi.HataBilgisi.Aciklama;
                            }
                            #endregion
                            else
                            {
                                #region kisibilgisine for each ile işlenmesindeki bilgiyi yerleştir değişkenlere
                                List<KisiBilgilerindenKisiBilgisi> deger = kisiBilgisiSonucu.SorguSonucu;

                                // Only the ID number is taken from the result. If no record
                                // arrives without an error, _TCKimlikNo stays 0.
                                this._TCKimlikNo = deger[0].TCKimlikNo.Value;

                                #endregion
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // True also covers the "(s)" and "(k)" cases, so a caller must check HataKodu
                    // and a non-zero TCKimlikNo.
                    return true;
                }
                catch (Exception ex)
                {
                    // The ?. skips Abort when the failure came before the factory was created.
                    KisiSorgulaKisiBilgiServisfactory?.Abort();
                    this._HataKodu = "(e)" + ex.Message;
                    return false;
                }
            }
        }

        #region Destructor
        /// <summary>
        /// Empty finalizer; no cleanup happens here.
        /// </summary>
        ~SorgulaKisiBilgi()
        {

        }
        #endregion

        #region Constructor
        public SorgulaKisiBilgi()
        {
        }
        #endregion

        #endregion
        #region private alanlar

        /// <summary>
        /// Although grouped under private fields, these are public and can be read or written
        /// directly; the write-only properties above only assign to them. _HataKodu is the one
        /// private field.
        /// </summary>
        public string _Ad;
        public string _Soyad;
        public string _AnneAd;
        public string _BabaAd;
        public string _DogumYer;

        public int _Cinsiyet;

        public Int64 _TCKimlikNo;
        public DateTime _DogumTarih;
        private string _HataKodu;

        #endregion

    }//end class SorgulaKisiBilgi

    /// <summary>
    /// Finds an ID number from registry coordinates: family sequence number, individual sequence
    /// number, register volume and district code.
    /// </summary>
    public class SorgulaKayitYeri : ISorgulaKayitYeri
    {
        #region public alanlar

        public string fnSetEndPoint
        {
            set { KPSConfiguration.Instance.EndPoint = value; }
        }
        public string fnSetUserName
        {
            set { KPSConfiguration.Instance.Username = value; }
        }
        public string fnSetPassword
        {
            set { KPSConfiguration.Instance.Password = value; }
        }
        /// <summary>
        /// These string inputs are parsed with int.Parse only when KayitYerindenTCNoBul runs, so
        /// null or text such as "12a" becomes an "(e)" error then.
        /// </summary>
        public string AileSiraNo
        {
            set { _AileSiraNo = value; }
        }
        public string BireySiraNo
        {
            set { _BireySiraNo = value; }
        }
        public string CiltNo
        {
            set { _CiltNo = value; }
        }
        /// <summary>
        /// The district code is passed to the service exactly as given.
        /// </summary>
        public int Ilce
        {
            set { _Ilce = value; }
        }
        public string HataKodu
        {
            get { return _HataKodu; }
        }
        public Int64 TCKimlikNo
        {
            get { return _TCKimlikNo; }
        }
        #endregion
        #region public metodlar

        /// <summary>
        /// KPS servisine kişinin kayıt yeri bilgisini göndererek TCKimlikNo sunu geri alıyoruz
        /// </summary>
        public bool KayitYerindenTCNoBul
        {
            // Like the other query getters, each read makes a new request, and only the ID and the
            // error text are reset.
            get
            {
                ChannelFactory<KisiSorgulaKayitYeriServis> KisiSorgulaKayitYeriServisfactory = null;
                try
                {
                    this._TCKimlikNo = 0;
                    this._HataKodu = null;

                    #region policy
                    WS2007HttpBinding spBinding = new WS2007HttpBinding(SecurityMode.TransportWithMessageCredential);
                    spBinding.Security.Mode = SecurityMode.TransportWithMessageCredential;
                    spBinding.Security.Message.ClientCredentialType = MessageCredentialType.IssuedToken;
                    spBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                    spBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    spBinding.Security.Message.EstablishSecurityContext = false;
                    #endregion

                    #region STS client
                    // The address again comes from the BindingKisiSorgulaTCKimlikNoServis
                    // configuration key, shared by all three classes.
                    KisiSorgulaKayitYeriServisfactory = new ChannelFactory<KisiSorgulaKayitYeriServis>(spBinding, new EndpointAddress(ConfigSettings.GetEndpointAddress("BindingKisiSorgulaTCKimlikNoServis")));
                    KisiSorgulaKayitYeriServisfactory.Credentials.SupportInteractive = false;
                    ChannelFactoryOperations.ConfigureChannelFactory<KisiSorgulaKayitYeriServis>(KisiSorgulaKayitYeriServisfactory);
                    KisiSorgulaKayitYeriServis KisiSorgulaKayitYeriServisproxy = ChannelFactoryOperations.CreateChannelWithIssuedToken<KisiSorgulaKayitYeriServis>(KisiSorgulaKayitYeriServisfactory, KPSServiceFactory.Instance.CreateToken());
                    #endregion

                    #region TCKimlikNo sorgusu
                    List<KayitYerindenKisiSorguKriteri> kisiSorguKriterleri = new List<KayitYerindenKisiSorguKriteri>();
                    KayitYerindenKisiSorguKriteri ktckimlikno = new KayitYerindenKisiSorguKriteri();

                    // int.Parse also throws OverflowException for values outside the Int32 range;
                    // any of these three parses sends the getter to the catch before a request is
                    // made.
                    ktckimlikno.AileSiraNo = int.Parse(this._AileSiraNo);
                    ktckimlikno.BireySiraNo = int.Parse(this._BireySiraNo);
                    ktckimlikno.Cilt = int.Parse(this._CiltNo);
                    ktckimlikno.Ilce = this._Ilce;

                    kisiSorguKriterleri.Add(ktckimlikno);
                    // One criterion is sent, and the factory is closed before the result is read.
                    KayitYerindenKisiBilgisiSonucu kisiBilgisiSonucu = KisiSorgulaKayitYeriServisproxy.ListeleCoklu(kisiSorguKriterleri);
                    KisiSorgulaKayitYeriServisfactory.Close();
                    #endregion

                    #region hataBilgisi null değilse hata kodu fonksiyona ver
                    // A service-level error returns true with TCKimlikNo still 0.
                    if (kisiBilgisiSonucu.HataBilgisi != null)
                    {
                        this._HataKodu = "(s)" + kisiBilgisiSonucu.HataBilgisi.Aciklama;
                    }
                    else
                    {
                        #region kisiBilgisine for each ile işle
                        foreach (KayitYerindenKisiBilgisi kisiBilgisi in kisiBilgisiSonucu.SorguSonucu)
                        {
                            #region kisiBilgisi HataBilgisi null değilse hata kodu fonksiyona ver
                            if (kisiBilgisi.HataBilgisi != null)
                            {
                                // A later record error overwrites an earlier one in HataKodu.
                                this._HataKodu = "(k)" + kisiBilgisi.HataBilgisi.Aciklama;
                            }
                            #endregion
                            else
                            {
                                #region kisibilgisine for each ile işlenmesindeki bilgiyi yerleştir değişkenlere
                                List<KayitYerindenKisiBilgisi> deger = kisiBilgisiSonucu.SorguSonucu;

                                // As in SorgulaKisiBilgi, the ID stays 0 when every record carries
                                // an error or the list is empty.
                                this._TCKimlikNo = deger[0].TCKimlikNo.Value;

                                #endregion
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // Success here only means no exception; a TCKimlikNo of 0 with HataKodu set
                    // means the lookup found nothing usable.
                    return true;
                }
                catch (Exception ex)
                {
                    // Aborts the factory if it was created, then stores the exception message with
                    // the "(e)" prefix.
                    KisiSorgulaKayitYeriServisfactory?.Abort();
                    this._HataKodu = "(e)" + ex.Message;
                    return false;
                }
            }
        }

        #region Destructor
        /// <summary>
        /// Empty finalizer; no cleanup happens here.
        /// </summary>
        ~SorgulaKayitYeri()
        {

        }
        #endregion

        #region Constructor
        public SorgulaKayitYeri()
        {
        }
        #endregion

        #endregion
        #region private alanlar
        
        /// <summary>
        /// Public fields despite the region name, so callers can set them directly instead of
        /// through the write-only properties.
        /// </summary>
        public string _AileSiraNo;
        public string _BireySiraNo;
        public string _CiltNo;
        public int _Ilce;

        public Int64 _TCKimlikNo;
        private string _HataKodu;

        #endregion

    }//end class SorgulaKayitYeri

}//end namespace
