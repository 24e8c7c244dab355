namespace KPS {
    
    
    /// <summary>
    /// The GUID is the COM interface identity registered for client applications; changing it, or
    /// reordering or renaming members of this dual interface, breaks clients compiled against the
    /// current layout.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("62BB4626-9F7D-4028-86D6-1A281EA5DB6B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IKisi {
        
        /// <summary>
        /// KPS bilgi sunucusundan kişi sorgular
        /// </summary>
        void KisiSorgula(string LoginUser, string LoginPass, long TCKimlikNo);
        
        /// <summary>
        /// Hata kodu
        /// </summary>
        int HataKodu {
            // HataKodu and HataMesaji carry the outcome of the last KisiSorgula call, since the
            // void method reports failure to COM callers through these properties rather than a
            // return value.
            get;
            set;
        }
        
        /// <summary>
        /// Hata Mesajı
        /// </summary>
        string HataMesaji {
            get;
            set;
        }
        
        /// <summary>
        /// Kimlik numarası
        /// </summary>
        string TCKimlikNo {
            // Kept as a string while the query takes a long, so a COM client reads back the ID in
            // text form.
            get;
            set;
        }
        
        /// <summary>
        /// Adı
        /// </summary>
        string Ad {
            get;
            set;
        }
        
        /// <summary>
        /// Soyadı
        /// </summary>
        string Soyad {
            get;
            set;
        }
        
        /// <summary>
        /// Doğum tarihi (gün/ay/yıl:GG/AA/YYYY )
        /// </summary>
        string DogumTarih {
            // Read as a GG/AA/YYYY text value, not a date type, so clients must parse it
            // themselves.
            get;
            set;
        }
        
        /// <summary>
        /// Anne kimlik numarası
        /// </summary>
        long AnneTCKimlikNo {
            // A long, unlike the other identity fields here, so a mother with no ID number yields
            // a numeric value rather than an empty string.
            get;
            set;
        }
        
        /// <summary>
        /// Anne adı
        /// </summary>
        string AnneAd {
            get;
            set;
        }
        
        /// <summary>
        /// Baba adı
        /// </summary>
        string BabaAd {
            get;
            set;
        }
        
        /// <summary>
        /// Doğum yeri
        /// </summary>
        string DogumYer {
            get;
            set;
        }
        
        /// <summary>
        /// Cinsiyet
        /// </summary>
        string Cinsiyet {
            get;
            set;
        }
        
        /// <summary>
        /// Medeni hali (EVLİ/BEKAR/BOŞANMIŞ/DUL )
        /// </summary>
        string MedeniHal {
            get;
            set;
        }
        
        /// <summary>
        /// Cüzdan seri (soluna 0 basar)
        /// </summary>
        string CuzdanSeri {
            // Returned left-padded with zeros as text; converting it to a number would drop the
            // padding.
            get;
            set;
        }
        
        /// <summary>
        /// Cüzdan no (soluna 0 basar)
        /// </summary>
        string CuzdanNo {
            get;
            set;
        }
        
        /// <summary>
        /// Seri no
        /// </summary>
        string SeriNo {
            get;
            set;
        }
        
        /// <summary>
        /// Adres Tipi IL/TASRA/MERKEZ/AIL
        /// </summary>
        string AdresTipi {
            get;
            set;
        }
        
        /// <summary>
        /// Kimlik il kodu
        /// </summary>
        string KimlikIlKod {
            get;
            set;
        }
        
        /// <summary>
        /// Kimlik il
        /// </summary>
        string KimlikIl {
            get;
            set;
        }
        
        /// <summary>
        /// Kimlik ilçe kodu
        /// </summary>
        string KimlikIlceKod {
            get;
            set;
        }
        
        /// <summary>
        /// Kimlik ilçe
        /// </summary>
        string KimlikIlce {
            get;
            set;
        }
        
        /// <summary>
        /// Cilt (sıfırla doldurur)
        /// </summary>
        string Cilt {
            get;
            set;
        }
        
        /// <summary>
        /// Aile sıra no (sıfırla doldurur)
        /// </summary>
        string AileSiraNo {
            get;
            set;
        }
        
        /// <summary>
        /// Birey sıra no(sıfırla doldurur)
        /// </summary>
        string BireySiraNo {
            get;
            set;
        }
        
        /// <summary>
        /// Doğum yeri kodu (soluna 0 basar)
        /// </summary>
        string DogumYerKod {
            get;
            set;
        }
        
        /// <summary>
        /// Adres ülke
        /// </summary>
        string AdrsUlke {
            get;
            set;
        }
        
        /// <summary>
        /// Adres il kodu
        /// </summary>
        int AdrsIlKodu {
            // The address province and district codes are ints, while the identity province and
            // district codes are strings.
            get;
            set;
        }
        
        /// <summary>
        /// Adres il
        /// </summary>
        string AdrsIl {
            get;
            set;
        }
        
        /// <summary>
        /// Adres ilçe kodu
        /// </summary>
        int AdrsIlceKodu {
            get;
            set;
        }
        
        /// <summary>
        /// Adres ilçe
        /// </summary>
        string AdrsIlce {
            get;
            set;
        }
        
        /// <summary>
        /// Adres mahalle
        /// </summary>
        string AdrsMahalle {
            get;
            set;
        }
        
        /// <summary>
        /// Adres Cadde,sok,blok,site
        /// </summary>
        string AdrsCSBM {
            get;
            set;
        }
        
        /// <summary>
        /// Adres Dış kapı no
        /// </summary>
        string AdrsDisKapiNo {
            get;
            set;
        }
        
        /// <summary>
        /// Adres iç kapı no.
        /// </summary>
        string AdrsIcKapiNo {
            get;
            set;
        }
    }
}
