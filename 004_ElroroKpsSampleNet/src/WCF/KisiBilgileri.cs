/*
 * Fetches one person's identity and registration data from the composite registry WCF service and
 * exposes each value as a read-only string. Connection settings are read from and written to the
 * shared KPSConfiguration instance. The caller sets ArananTCKimlikNo and then reads
 * TCKimlikNoSorgula, which builds a channel with an issued token, sends one criterion and closes
 * the factory. From the first result record, the citizen section is copied first. The blue-card
 * and foreign sections fill the same fields only while no ID number has been found. Errors go into
 * HataKodu instead of being thrown.
 */
using System;
using System.Collections.Generic;
using Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula;
using Elroro.Kps.Sample.WCF.Utilities;
using Elroro.Kps.Sample.Net.Utilities;
using Microsoft.IdentityModel.Protocols.WSTrust;
using System.ServiceModel;

namespace Elroro.Kps.Sample.Net.WCF
{
    /// <summary>
    /// Queries the composite registry service for one ID number and keeps the result in fields read
    /// through the getters below. Each query first clears them, so no value of an earlier query on
    /// the same instance remains.
    /// </summary>
    public class KisiBilgileri : IKisiBilgileri
    {
        #region "Fields and properties"
        /// <summary>
        /// Every field below stays null until a query fills it. A section the reply lacks leaves
        /// its fields null, while some missing values inside a section become an empty string
        /// instead.
        /// </summary>
        private string _TCKimlikNo;
        private string _Ad;
        private string _Soyad;
        private string _DogumTarih;
        private string _AnneAd;
        private string _BabaAd;
        private string _DogumYer;
        private string _Cinsiyet;
        private string _MedeniHal;
        private string _CuzdanSeri;
        private string _CuzdanNo;
        private string _SeriNo;
        private string _Cilt;
        private string _AileSiraNo;
        private string _BireySiraNo;
        private string _Il;
        private string _IlKod;
        private string _Ilce;
        private string _IlceKod;
        private string _DogumYerKod;
        /// <summary>
        /// The three fn properties keep nothing here and pass through to KPSConfiguration.Instance.
        /// A change is therefore visible to every other object reading it, and the endpoint set
        /// here is the one the next query connects to.
        /// </summary>
        public string fnSetEndPoint {

            get
            {
                return KPSConfiguration.Instance.EndPoint;
            }
            set
            {
                KPSConfiguration.Instance.EndPoint = value;
            }
        }
        public string fnSetUserName
        {
            get
            {
                return KPSConfiguration.Instance.Username;
            }
            set
            {
                KPSConfiguration.Instance.Username = value;
            }
        }


        public string fnSetPassword { 
            get 
            {
                return KPSConfiguration.Instance.Password;
            } 
            set 
            {
                KPSConfiguration.Instance.Password = value;
            }
        }



        // Kontrol Edilecek KimlikNo
        private string _ArananTCKimlikNo;
        /// <summary>
        /// The number sent to the service. It must be set before querying, and it is kept apart
        /// from TCKimlikNo, which holds the number the reply reports.
        /// </summary>
        public string ArananTCKimlikNo { get { return _ArananTCKimlikNo; } set { _ArananTCKimlikNo = value; } }

        private string _HataKodu;
        /// <summary>
        /// After a query, null means no error. Otherwise it holds the service code and description
        /// joined by " - ", a not-found message, or "(e)" plus an exception message.
        /// </summary>
        public string HataKodu { get { return _HataKodu; } }


        public string TCKimlikNo { get { return _TCKimlikNo; } }
        public string Ad { get { return _Ad; } }
        public string Soyad { get { return _Soyad; } }
        public string DogumTarih { get { return _DogumTarih; } }
        public string AnneAd { get { return _AnneAd; } }
        public string BabaAd { get { return _BabaAd; } }
        public string DogumYer { get { return _DogumYer; } }
        public string Cinsiyet { get { return _Cinsiyet; } }
        public string MedeniHal { get { return _MedeniHal; } }
        public string CuzdanSeri { get { return _CuzdanSeri; } }
        public string CuzdanNo { get { return _CuzdanNo; } }
        public string SeriNo { get { return _SeriNo; } }
        public string Cilt { get { return _Cilt; } }
        public string AileSiraNo { get { return _AileSiraNo; } }
        public string BireySiraNo { get { return _BireySiraNo; } }
        public string IlKod { get { return _IlKod; } }
        public string Il { get { return _Il; } }
        public string IlceKod { get { return _IlceKod; } }
        public string Ilce { get { return _Ilce; } }
        public string DogumYerKod { get { return _DogumYerKod; } }
        #endregion
        #region public bool TCKimlikNoSorgula()

        /// <summary>
        /// Reading this property runs the query. It returns true once the service has replied,
        /// whether or not the reply carried an error or a record. It returns false only when an
        /// exception occurred, and HataKodu then starts with "(e)".
        /// </summary>
        public bool TCKimlikNoSorgula
        {
            get
            {
                ChannelFactory<BilesikKutukSorgulaKimlikNoServis> cf = null;
                try
                {
                    // Clearing all twenty data fields and the error first keeps a failed or
                    // partial query from showing values left by the previous one.
                    _TCKimlikNo = _Ad = _Soyad = _DogumTarih = _AnneAd = _BabaAd = _DogumYer = _Cinsiyet = _MedeniHal = _CuzdanSeri = _CuzdanNo = _SeriNo = null;
                    _Cilt = _AileSiraNo = _BireySiraNo = _Il = _IlKod = _Ilce = _IlceKod = _DogumYerKod = _HataKodu = null;

                    // The endpoint configuration named "BindingBilesikKutukSorgulaKimlikNoServis"
                    // comes from the application configuration, while the address is taken from
                    // KPSConfiguration.Instance.EndPoint at the time of the call.
                    cf = new ChannelFactory<BilesikKutukSorgulaKimlikNoServis>("BindingBilesikKutukSorgulaKimlikNoServis", new EndpointAddress(KPSConfiguration.Instance.EndPoint));

                    // Interactive credential prompting is turned off before
                    // ConfigureChannelFactory, so the call never stops to ask the user for
                    // credentials.
                    cf.Credentials.SupportInteractive = false;

                    cf.ConfigureChannelFactory();
                    BilesikKutukSorgulaKimlikNoServis channel = ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KPSServiceFactory.Instance.CreateToken());

                    List<BilesikKutukSorgulaKimlikNoSorguKriteri> sorgulaParam = new List<BilesikKutukSorgulaKimlikNoSorguKriteri>();
                    // long.Parse throws for a null, empty, non-digit or out-of-range
                    // ArananTCKimlikNo. The catch then aborts the factory and reports the message
                    // in HataKodu.
                    sorgulaParam.Add(new BilesikKutukSorgulaKimlikNoSorguKriteri() { KimlikNo = long.Parse(_ArananTCKimlikNo) });

                    var p = channel.Sorgula(sorgulaParam);
                    // Closing the factory closes the channel it made as well.
                    cf.Close();

                    if (p.HataBilgisi == null)
                    {

                        // Only SorguSonucu[0] is read, and any further records are ignored. An
                        // empty list still returns true, with HataKodu set to a not-found message,
                        // so callers must check HataKodu as well as the return value.
                        if (p.SorguSonucu.Count > 0)
                        {
                            // A null citizen section goes straight on to the blue-card and foreign
                            // checks, with _TCKimlikNo still null.
                            if (p.SorguSonucu[0].TCVatandasiKisiKutukleri != null)
                            {
                                if (p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi != null)
                                {
                                    // A missing number becomes "" rather than null. Because the
                                    // blue-card and foreign blocks below test with
                                    // string.IsNullOrEmpty, they may still overwrite these fields
                                    // in that case.
                                    _TCKimlikNo = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TCKimlikNo.HasValue ? p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TCKimlikNo.ToString() : "";
                                    _Ad = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.Ad;
                                    _Soyad = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.Soyad;
                                    // Each date part without a value prints as "--", and parts are
                                    // not zero-padded: day 5, month 3 and no year give "5/3/--".
                                    string gun = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Gun.HasValue ? p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Gun.ToString() : "--";
                                    string ay = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Ay.HasValue ? p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Ay.ToString() : "--";
                                    string yil = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Yil.HasValue ? p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Yil.ToString() : "--";
                                    _DogumTarih = gun + "/" + ay + "/" + yil;
                                    _AnneAd = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.AnneAd;
                                    _BabaAd = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.BabaAd;
                                    _DogumYer = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumYer;
                                    _DogumYerKod = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.DogumYerKod.ToString();
                                    _Cinsiyet = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.TemelBilgisi.Cinsiyet.Kod.ToString();

                                    // Without a status record, MedeniHal stays empty.
                                    if (p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.DurumBilgisi != null)
                                    {
                                        _MedeniHal = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.DurumBilgisi.MedeniHal.Kod.ToString();
                                    }

                                    _Cilt = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.Cilt.Kod.ToString();
                                    _AileSiraNo = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.AileSiraNo.ToString();
                                    _BireySiraNo = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.BireySiraNo.ToString();
                                    // Il and Ilce each yield two fields: the Kod as text goes into
                                    // IlKod or IlceKod, and the Aciklama goes into Il or Ilce.
                                    _IlKod = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.Il.Kod.ToString();
                                    _Il = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.Il.Aciklama;
                                    _IlceKod = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.Ilce.Kod.ToString();
                                    _Ilce = p.SorguSonucu[0].TCVatandasiKisiKutukleri.KisiBilgisi.KayitYeriBilgisi.Ilce.Aciklama;
                                }
                                // The ID card sections are read whenever the citizen section is
                                // present, even when its KisiBilgisi was null.
                                if (p.SorguSonucu[0].TCVatandasiKisiKutukleri.NufusCuzdaniBilgisi != null)
                                {
                                    _CuzdanNo = p.SorguSonucu[0].TCVatandasiKisiKutukleri.NufusCuzdaniBilgisi.No.HasValue ? p.SorguSonucu[0].TCVatandasiKisiKutukleri.NufusCuzdaniBilgisi.No.ToString() : "";
                                    _CuzdanSeri = p.SorguSonucu[0].TCVatandasiKisiKutukleri.NufusCuzdaniBilgisi.Seri;
                                }

                                if (p.SorguSonucu[0].TCVatandasiKisiKutukleri.TCKKBilgisi != null)
                                {
                                    // A null SeriNo becomes "", so the SeriNo property is null
                                    // only when TCKKBilgisi itself is absent.
                                    _SeriNo = p.SorguSonucu[0].TCVatandasiKisiKutukleri.TCKKBilgisi.SeriNo ?? "";
                                }
                            }

                            // The blue-card and foreign blocks act only as fallbacks. Each runs
                            // only while _TCKimlikNo is null or empty, so the first source with a
                            // non-empty number wins, in the order: citizen, blue-card person,
                            // blue-card info, foreign person.
                            if (p.SorguSonucu[0].MaviKartliKisiKutukleri != null)
                            {
                                // For example, with no citizen section and a blue-card KisiBilgisi
                                // holding a number, this block sets _TCKimlikNo and the later
                                // blocks are skipped. If that KimlikNo has no value, it sets ""
                                // and the next block may still run.
                                if (p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi != null && string.IsNullOrEmpty(_TCKimlikNo))
                                {
                                    _TCKimlikNo = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.KimlikNo.HasValue ? p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.KimlikNo.ToString() : "";

                                    if (p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi != null)
                                    {
                                        _Ad = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.Ad;
                                        _Soyad = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.Soyad;

                                        // Without a DogumTarih, _DogumTarih keeps what it had:
                                        // null after the reset, or the value the citizen section
                                        // wrote when that section gave no number.
                                        if (p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih != null)
                                        {
                                            string gun = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Gun.HasValue ? p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Gun.ToString() : "--";
                                            string ay = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Ay.HasValue ? p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Ay.ToString() : "--";
                                            string yil = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Yil.HasValue ? p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumTarih.Yil.ToString() : "--";
                                            _DogumTarih = gun + "/" + ay + "/" + yil;
                                        }

                                        _AnneAd = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.AnneAd;
                                        _BabaAd = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.BabaAd;
                                        _DogumYer = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumYer;

                                        if (p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.Cinsiyet != null)
                                        {
                                            _Cinsiyet = p.SorguSonucu[0].MaviKartliKisiKutukleri.KisiBilgisi.TemelBilgisi.Cinsiyet.Kod.ToString();
                                        }
                                    }

                                }

                                // MaviKartBilgisi supplies only the number, Ad and Soyad. The
                                // other fields keep whatever earlier blocks left, and MedeniHal,
                                // the card fields and the registration fields are never set by
                                // these fallback blocks.
                                if (p.SorguSonucu[0].MaviKartliKisiKutukleri.MaviKartBilgisi != null && string.IsNullOrEmpty(_TCKimlikNo))
                                {
                                    _TCKimlikNo = p.SorguSonucu[0].MaviKartliKisiKutukleri.MaviKartBilgisi.KimlikNo.HasValue ? p.SorguSonucu[0].MaviKartliKisiKutukleri.MaviKartBilgisi.KimlikNo.ToString() : "";
                                    _Ad = p.SorguSonucu[0].MaviKartliKisiKutukleri.MaviKartBilgisi.Ad;
                                    _Soyad = p.SorguSonucu[0].MaviKartliKisiKutukleri.MaviKartBilgisi.Soyad;
                                }


                            }

                            if (p.SorguSonucu[0].YabanciKisiKutukleri != null)
                            {
                                if (p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi != null && string.IsNullOrEmpty(_TCKimlikNo))
                                {
                                    _TCKimlikNo = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.KimlikNo.HasValue ? p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.KimlikNo.ToString() : "";

                                    if (p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi != null)
                                    {
                                        _Ad = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.Ad;
                                        _Soyad = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.Soyad;

                                        // Here the birth date is taken from KisiBilgisi directly,
                                        // not from TemelBilgisi as in the citizen and blue-card
                                        // sections.
                                        if (p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih != null)
                                        {
                                            string gun = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih.Gun.HasValue ? p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih.Gun.ToString() : "--";
                                            string ay = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih.Ay.HasValue ? p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih.Ay.ToString() : "--";
                                            string yil = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih.Yil.HasValue ? p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.DogumTarih.Yil.ToString() : "--";
                                            _DogumTarih = gun + "/" + ay + "/" + yil;
                                        }

                                        _AnneAd = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.AnneAd;
                                        _BabaAd = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.BabaAd;
                                        _DogumYer = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.DogumYer;

                                        if (p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.Cinsiyet != null)
                                        {
                                            _Cinsiyet = p.SorguSonucu[0].YabanciKisiKutukleri.KisiBilgisi.TemelBilgisi.Cinsiyet.Kod.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No error and no record: HataBilgisi is null here.
                            _HataKodu = "Kayıt bulunamadı.";
                        }

                    }
                    else
                    {
                        // A service-level error is recorded as its code and description joined by
                        // " - ", and every personal field stays null from the reset.
                        _HataKodu = p.HataBilgisi.Kod + " - " + p.HataBilgisi.Aciklama;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // cf is still null when the ChannelFactory constructor threw, so Abort is
                    // skipped then. Otherwise Abort tears the factory down at once instead of
                    // closing it.
                    cf?.Abort();
                    _HataKodu = "(e)" + ex.Message;
                    return false;
                }
            }
        }
        #endregion

        ~KisiBilgileri()
        {
        }
    }
}
