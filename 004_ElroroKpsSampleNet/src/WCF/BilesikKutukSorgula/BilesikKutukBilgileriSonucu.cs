/*
 * Data contracts for the composite record query: a criterion with one ID, and a result with a
 * request-level error and a list of entries. Each entry has three alternative record groups, and
 * each group ends in a person type built on the shared TemelBilgisi. The TCVatandasi group adds
 * KayitYeri, Durum, NufusCuzdani and TCKK data, which Kisi turns into padded strings. KPS and
 * Drasalor contracts reuse TemelBilgisi, KayitYeriBilgisi, DurumBilgisi, NufusCuzdaniBilgisi and
 * TCKKBilgisi, so changing any of them alters every message that nests it.
 */
namespace Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula {
    using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukSorgulaKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukSorgulaKimlikNoSorguKriteri {
        
        /// <summary>
        /// KimlikNo is nullable, so an unset value goes out as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
    }
    
    /// <summary>
    /// HataBilgisi covers the whole request. Unlike the KPS copy of this result, the entries here
    /// carry no error of their own, and SorguSonucu is a List rather than an array.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukBilgileriSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BilesikKutukBilgileri> SorguSonucu { get; set; }
    }
    
    /// <summary>
    /// Three sibling groups. With no Order set they are read in alphabetical order, as listed, and
    /// any group missing from the reply stays null.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukBilgileri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukBilgileri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MaviKartliKisiKutukleri MaviKartliKisiKutukleri { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCVatandasiKisiKutukleri TCVatandasiKisiKutukleri { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public YabanciKisiKutukleri YabanciKisiKutukleri { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TCVatandasiKisiKutukleri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class TCVatandasiKisiKutukleri {
        
        /// <summary>
        /// The type is TCVatandasiKisiBilgisi, but the element is named KisiBilgisi on the wire
        /// because it takes the property name. The KPS copy maps the same element to its own
        /// KisiBilgisi type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCVatandasiKisiBilgisi KisiBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NufusCuzdaniBilgisi NufusCuzdaniBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCKKBilgisi TCKKBilgisi { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TCVatandasiKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class TCVatandasiKisiBilgisi {
        
        /// <summary>
        /// Kisi pads this code to five digits, so 123 becomes "00123"; a null stays null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DogumYerKod { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DurumBilgisi DurumBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KayitYeriBilgisi KayitYeriBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TemelBilgisi TemelBilgisi { get; set; }
    }
    
    /// <summary>
    /// Used by every person type in this file and by both the KPS and the Drasalor KisiBilgisi
    /// contracts. Its members are kept in alphabetical wire order.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TemelBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class TemelBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnneAd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BabaAd { get; set; }
        
        /// <summary>
        /// Kisi reads only Aciklama from this Parametre, which gives null when the Parametre is
        /// absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Cinsiyet { get; set; }
        
        /// <summary>
        /// Kisi formats the parts of TarihBilgisi as day/month/year, with two, two and four digits.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi DogumTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DogumYer { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Soyad { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DurumBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class DurumBilgisi {
        
        /// <summary>
        /// Kisi reaches MedeniHal.Aciklama through null-conditional access, so a missing block
        /// yields null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre MedeniHal { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KayitYeriBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KayitYeriBilgisi {
        
        /// <summary>
        /// Kisi pads both order numbers to five digits, so 7 becomes "00007".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AileSiraNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BireySiraNo { get; set; }
        
        /// <summary>
        /// Kisi pads Cilt.Kod to four digits and turns the Il and Ilce codes into strings next to
        /// their Aciklama. It reads all three blocks without a null check, so a missing one throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Cilt { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Il { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Ilce { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NufusCuzdaniBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class NufusCuzdaniBilgisi {
        
        /// <summary>
        /// No is a nullable int that Kisi pads to six digits, so 4521 becomes "004521". Seri is
        /// text that Kisi pads to three characters.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> No { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seri { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class TCKKBilgisi {
        
        /// <summary>
        /// Kisi.SeriNo copies this as it stands, with no padding.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeriNo { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartliKisiKutukleri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class MaviKartliKisiKutukleri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MaviKartliKisiBilgisi KisiBilgisi { get; set; }
        
        /// <summary>
        /// A second block with its own Ad, Soyad and KimlikNo, next to KisiBilgisi.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MaviKartBilgisi MaviKartBilgisi { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartliKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class MaviKartliKisiBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TemelBilgisi TemelBilgisi { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class MaviKartBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Soyad { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciKisiKutukleri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class YabanciKisiKutukleri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public YabanciKisiBilgisi KisiBilgisi { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class YabanciKisiBilgisi {
        
        /// <summary>
        /// DogumTarih appears both here and inside TemelBilgisi.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi DogumTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TemelBilgisi TemelBilgisi { get; set; }
    }
}
