// The stand-in KPS server's services: the STS, which issues tokens to the users in kisiler.xml, and
// the KPS services, which answer from the people there to calls that carry a valid token.
namespace KpsServer
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;
    using System.Xml.Linq;
    using Drasalor.Kps.v2.KisiSorgulaKayitYeri;
    using Drasalor.Kps.v2.KisiSorgulaKisiBilgi;
    using Drasalor.Kps.v2.KPSKimlik;
    using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
    using Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula;
    using Adres2016 = KPS.TCKimlikAdresSorgula;

    [ServiceContract]
    public interface IssuerServis
    {
        [OperationContract(Action = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/RST/Issue", ReplyAction = KpsServis.IssueReplyAction)]
        Message Issue(Message request);
    }

    // IncludeExceptionDetailInFaults: without it Mono replaces a FaultException's own text with a
    // generic one.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, AddressFilterMode = AddressFilterMode.Any, IncludeExceptionDetailInFaults = true)]
    public class KpsServis : IssuerServis, BilesikKutukSorgulaKimlikNoServis, KimlikNoSorgulaAdresServis,
        Adres2016.KimlikNoSorgulaAdresServis, KisiSorgulaTCKimlikNoServis, KisiSorgulaKisiBilgiServis, KisiSorgulaKayitYeriServis
    {
        public const string IssueReplyAction = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/RSTRC/IssueFinal";
        public static readonly Type[] RoutingContracts = { typeof(BilesikKutukSorgulaKimlikNoServis), typeof(KimlikNoSorgulaAdresServis), typeof(Adres2016.KimlikNoSorgulaAdresServis),
            typeof(KisiSorgulaTCKimlikNoServis), typeof(KisiSorgulaKisiBilgiServis), typeof(KisiSorgulaKayitYeriServis) };

        private static readonly XNamespace Trust = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
        private static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private static readonly XNamespace Jeton = "urn:KpsServer:token";
        private static readonly TimeSpan JetonOmru = TimeSpan.FromMinutes(30);
        private static readonly XElement KayitYok = new XElement("HataBilgisi", new XAttribute("Kod", 1), new XAttribute("Aciklama", "Kayıt bulunamadı."));

        private readonly XDocument veri;
        private readonly ConcurrentDictionary<string, DateTime> jetonlar = new ConcurrentDictionary<string, DateTime>();

        public KpsServis(XDocument veri)
        {
            this.veri = veri;
        }

        /// <summary>
        /// Issues a token with an id and a lifetime when the user name and password in the
        /// wsse:Security header belong to a user in the data file; else a fault.
        /// </summary>
        public Message Issue(Message request)
        {
            XElement kullanici = GuvenlikBasligi(request.Headers)?.Element(Wsse + "UsernameToken");
            string ad = (string)kullanici?.Element(Wsse + "Username");
            string sifre = (string)kullanici?.Element(Wsse + "Password");
            if (ad == null || !veri.Root.Elements("Kullanici").Any(k => (string)k.Attribute("Ad") == ad && (string)k.Attribute("Sifre") == sifre))
                return Message.CreateMessage(request.Version, FaultCode.CreateSenderFaultCode("FailedAuthentication", Wsse.NamespaceName), "Kullanıcı adı veya şifre hatalı.", IssueReplyAction);

            string id = Guid.NewGuid().ToString();
            DateTime baslangic = DateTime.UtcNow;
            jetonlar[id] = baslangic + JetonOmru;

            XElement cevap = new XElement(Trust + "RequestSecurityTokenResponseCollection",
                new XElement(Trust + "RequestSecurityTokenResponse",
                    new XElement(Trust + "Lifetime",
                        new XElement(Wsu + "Created", XmlConvert.ToString(baslangic, XmlDateTimeSerializationMode.Utc)),
                        new XElement(Wsu + "Expires", XmlConvert.ToString(baslangic + JetonOmru, XmlDateTimeSerializationMode.Utc))),
                    new XElement(Trust + "RequestedSecurityToken", new XElement(Jeton + "Token", new XAttribute("Id", id)))));
            return Message.CreateMessage(request.Version, IssueReplyAction, cevap.CreateReader());
        }

        public BilesikKutukBilgileriSonucu Sorgula(List<BilesikKutukSorgulaKimlikNoSorguKriteri> kriterListesi)
        {
            JetonDenetle();
            return new BilesikKutukBilgileriSonucu { SorguSonucu = kriterListesi.Select(k => BilesikKutuk(Kisi(k.KimlikNo))).ToList() };
        }

        public KimlikNoileKisiAdresBilgileriSonucu Sorgula(List<KimlikNoileAdresSorguKriteri> kriterListesi)
        {
            JetonDenetle();
            return new KimlikNoileKisiAdresBilgileriSonucu
            {
                SorguSonucu = kriterListesi.Select(k => Kisi(k.KimlikNo)?.Element("Adres")).Select(adres => adres == null
                    ? new KimlikNoileKisiAdresBilgileri { HataBilgisi = Nesne<Parametre>(KayitYok) }
                    : new KimlikNoileKisiAdresBilgileri { YerlesimYeriAdresi = Nesne<YerlesimYeriAdresi>(adres) }).ToList()
            };
        }

        /// <summary>
        /// The residence address in the form its Bicim names: a town (Belde) or a province/district
        /// centre.
        /// </summary>
        public Adres2016.KimlikNoileKisiAdresBilgileriSonucu Sorgula(Adres2016.KimlikNoileAdresSorguKriteri[] kriterListesi)
        {
            JetonDenetle();
            return new Adres2016.KimlikNoileKisiAdresBilgileriSonucu
            {
                SorguSonucu = kriterListesi.Select(k => Kisi(k.KimlikNo)?.Element("Adres")).Select(adres => adres == null
                    ? new Adres2016.KimlikNoileKisiAdresBilgileri { HataBilgisi = Nesne<Adres2016.Parametre>(KayitYok) }
                    : new Adres2016.KimlikNoileKisiAdresBilgileri { YerlesimYeriAdresi = YerlesimYeri2016(adres) }).ToArray()
            };
        }

        private static Adres2016.YerlesimYeriAdresi YerlesimYeri2016(XElement adres)
        {
            bool belde = (string)adres.Attribute("Bicim") == "Belde";
            return new Adres2016.YerlesimYeriAdresi
            {
                AdresTip = Nesne<Adres2016.Parametre>(adres.Element("AdresTip")),
                BeldeAdresi = belde ? Nesne<Adres2016.KimlikNoileBeldeAdresi>(adres) : null,
                IlIlceMerkezAdresi = belde ? null : Nesne<Adres2016.KimlikNoileIlIlceMerkezi>(adres),
            };
        }

        public KisiBilgisiSonucu ListeleCoklu(List<KisiSorgulaTCKimlikNoSorguKriteri> kriterListesi)
        {
            JetonDenetle();
            return new KisiBilgisiSonucu
            {
                SorguSonucu = kriterListesi.Select(k => BilesikKutuk(Kisi(k.TCKimlikNo)).TCVatandasiKisiKutukleri?.KisiBilgisi).Select(kisi => kisi == null
                    ? new KisiBilgisi { HataBilgisi = Nesne<Parametre>(KayitYok) }
                    : new KisiBilgisi { KayitYeriBilgisi = kisi.KayitYeriBilgisi, TemelBilgisi = kisi.TemelBilgisi }).ToList()
            };
        }

        /// <summary>
        /// The citizen whose names, birth date and place (Turkish rules, any case) and sex match.
        /// </summary>
        public KisiBilgilerindenKisiBilgisiSonucu ListeleCoklu(List<KisiSorgulaKisiBilgiSorguKriteri> kriterListesi)
        {
            JetonDenetle();
            CultureInfo tr = CultureInfo.GetCultureInfo("tr-TR");
            Func<XElement, string, string, bool> ayni = (temel, ad, deger) => ((string)temel.Attribute(ad)).ToUpper(tr) == deger?.ToUpper(tr);
            return new KisiBilgilerindenKisiBilgisiSonucu
            {
                SorguSonucu = kriterListesi.Select(k => Vatandaslar().FirstOrDefault(v =>
                {
                    XElement temel = v.Element("Temel");
                    return ayni(temel, "Ad", k.Ad) && ayni(temel, "Soyad", k.Soyad) && ayni(temel, "AnneAd", k.AnneAd) && ayni(temel, "BabaAd", k.BabaAd)
                        && ayni(temel, "DogumYer", k.DogumYer) && (int)temel.Attribute("Gun") == k.DogumTarihGun && (int)temel.Attribute("Ay") == k.DogumTarihAy
                        && (int)temel.Attribute("Yil") == k.DogumTarihYil && (int)temel.Element("Cinsiyet").Attribute("Kod") == (int)k.Cinsiyet;
                })).Select(v => v == null
                    ? new KisiBilgilerindenKisiBilgisi { HataBilgisi = Nesne<Parametre>(KayitYok) }
                    : new KisiBilgilerindenKisiBilgisi { TCKimlikNo = (long)v.Attribute("KimlikNo") }).ToList()
            };
        }

        /// <summary>
        /// The citizen with that family and individual order number, volume and district.
        /// </summary>
        public KayitYerindenKisiBilgisiSonucu ListeleCoklu(List<KayitYerindenKisiSorguKriteri> kriterListesi)
        {
            JetonDenetle();
            return new KayitYerindenKisiBilgisiSonucu
            {
                SorguSonucu = kriterListesi.Select(k => Vatandaslar().FirstOrDefault(v =>
                    (int)v.Attribute("AileSiraNo") == k.AileSiraNo && (int)v.Attribute("BireySiraNo") == k.BireySiraNo
                    && (int)v.Element("Cilt").Attribute("Kod") == k.Cilt && (int)v.Element("Ilce").Attribute("Kod") == k.Ilce)).Select(v => v == null
                    ? new KayitYerindenKisiBilgisi { HataBilgisi = Nesne<Parametre>(KayitYok) }
                    : new KayitYerindenKisiBilgisi { TCKimlikNo = (long)v.Attribute("KimlikNo") }).ToList()
            };
        }

        private IEnumerable<XElement> Vatandaslar()
        {
            return veri.Root.Elements("Vatandas");
        }

        private static BilesikKutukBilgileri BilesikKutuk(XElement kisi)
        {
            switch (kisi?.Name.LocalName)
            {
                case "Vatandas":
                    return new BilesikKutukBilgileri
                    {
                        TCVatandasiKisiKutukleri = new TCVatandasiKisiKutukleri
                        {
                            KisiBilgisi = new TCVatandasiKisiBilgisi
                            {
                                AnneTCKimlikNo = (long?)kisi.Attribute("AnneTCKimlikNo"),
                                DogumYerKod = (int?)kisi.Attribute("DogumYerKod"),
                                DurumBilgisi = kisi.Element("MedeniHal") == null ? null : new DurumBilgisi { MedeniHal = Nesne<Parametre>(kisi.Element("MedeniHal")) },
                                KayitYeriBilgisi = new KayitYeriBilgisi
                                {
                                    AileSiraNo = (int?)kisi.Attribute("AileSiraNo"),
                                    BireySiraNo = (int?)kisi.Attribute("BireySiraNo"),
                                    Cilt = Nesne<Parametre>(kisi.Element("Cilt")),
                                    Il = Nesne<Parametre>(kisi.Element("Il")),
                                    Ilce = Nesne<Parametre>(kisi.Element("Ilce")),
                                },
                                TCKimlikNo = (long?)kisi.Attribute("KimlikNo"),
                                TemelBilgisi = Temel(kisi.Element("Temel")),
                            },
                            NufusCuzdaniBilgisi = new NufusCuzdaniBilgisi { No = (int?)kisi.Attribute("CuzdanNo"), Seri = (string)kisi.Attribute("CuzdanSeri") },
                            TCKKBilgisi = new TCKKBilgisi { SeriNo = (string)kisi.Attribute("TCKKSeriNo") },
                        }
                    };
                case "MaviKartli":
                    XElement kart = kisi.Element("MaviKart");
                    return new BilesikKutukBilgileri
                    {
                        MaviKartliKisiKutukleri = new MaviKartliKisiKutukleri
                        {
                            KisiBilgisi = new MaviKartliKisiBilgisi { KimlikNo = (long?)kisi.Attribute("KimlikNo"), TemelBilgisi = Temel(kisi.Element("Temel")) },
                            MaviKartBilgisi = new MaviKartBilgisi { Ad = (string)kart.Attribute("Ad"), KimlikNo = (long?)kart.Attribute("KimlikNo"), Soyad = (string)kart.Attribute("Soyad") },
                        }
                    };
                case "Yabanci":
                    TemelBilgisi temel = Temel(kisi.Element("Temel"));
                    return new BilesikKutukBilgileri
                    {
                        YabanciKisiKutukleri = new YabanciKisiKutukleri
                        {
                            KisiBilgisi = new YabanciKisiBilgisi { DogumTarih = temel.DogumTarih, KimlikNo = (long?)kisi.Attribute("KimlikNo"), TemelBilgisi = temel }
                        }
                    };
                default:
                    return new BilesikKutukBilgileri { HataBilgisi = Nesne<Parametre>(KayitYok) };
            }
        }

        /// <summary>
        /// A T whose properties take the values of the element's attributes of the same names; null
        /// for no element.
        /// </summary>
        private static T Nesne<T>(XElement oge) where T : class, new()
        {
            if (oge == null)
                return null;
            T nesne = new T();
            foreach (XAttribute ozellik in oge.Attributes())
            {
                PropertyInfo hedef = typeof(T).GetProperty(ozellik.Name.LocalName);
                if (hedef != null)
                    hedef.SetValue(nesne, Convert.ChangeType(ozellik.Value, Nullable.GetUnderlyingType(hedef.PropertyType) ?? hedef.PropertyType, CultureInfo.InvariantCulture));
            }
            return nesne;
        }

        private static TemelBilgisi Temel(XElement oge)
        {
            TemelBilgisi temel = Nesne<TemelBilgisi>(oge);
            temel.Cinsiyet = Nesne<Parametre>(oge.Element("Cinsiyet"));
            temel.DogumTarih = Nesne<TarihBilgisi>(oge);
            return temel;
        }

        private XElement Kisi(long? kimlikNo)
        {
            return veri.Root.Elements().FirstOrDefault(e => e.Name != "Kullanici" && (long?)e.Attribute("KimlikNo") == kimlikNo);
        }

        /// <summary>
        /// Every KPS call must carry, in its wsse:Security header, a token this server issued that is
        /// still valid; else a fault.
        /// </summary>
        private void JetonDenetle()
        {
            string id = (string)GuvenlikBasligi(OperationContext.Current.IncomingMessageHeaders)?.Element(Jeton + "Token")?.Attribute("Id");
            if (id == null || !jetonlar.TryGetValue(id, out DateTime bitis) || bitis <= DateTime.UtcNow)
                throw new FaultException("Geçerli bir güvenlik jetonu yok.");
        }

        private static XElement GuvenlikBasligi(MessageHeaders basliklar)
        {
            int i = basliklar.FindHeader("Security", Wsse.NamespaceName);
            return i < 0 ? null : (XElement)XNode.ReadFrom(basliklar.GetReaderAtHeader(i));
        }
    }
}
