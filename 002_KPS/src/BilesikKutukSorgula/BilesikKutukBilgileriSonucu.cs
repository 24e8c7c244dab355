/*
 * Data contracts for the composite record query: a criterion that holds one ID number, and a
 * result that nests a request-level error, per-record entries with their own error, and the
 * citizen record groups down to the person data Kisi reads. DataContractSerializer matches each
 * type by its fixed contract Name and the shared XML namespace, not by the C# class name. A class
 * can therefore be renamed, but those attribute values must stay as they are.
 */
namespace KPS.BilesikKutukSorgula {
    using Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula;
    using KPS.TCKimlikAdresSorgula;
    
    /// <summary>
    /// KimlikNo is nullable; Kisi fills it from its long argument and sends a single criterion.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukSorgulaKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukSorgulaKimlikNoSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
    }
    
    /// <summary>
    /// HataBilgisi uses the same Parametre type as the address results, so Kisi.Hata can check
    /// both. Kisi reads SorguSonucu only at index 0; a null or empty array throws there, and Kisi
    /// reports that as -1.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukBilgileriSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BilesikKutukBilgileri[] SorguSonucu { get; set; }
    }
    
    /// <summary>
    /// HataBilgisi here is the per-record error, which Kisi checks only after the request-level one
    /// is null.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukBilgileri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukBilgileri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCVatandasiKisiKutukleri TCVatandasiKisiKutukleri { get; set; }
    }
    
    /// <remarks>NufusCuzdaniBilgisi, TCKKBilgisi and the parts of KisiBilgisi are 004's, which carry the same wire names.</remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="TCVatandasiKisiKutukleri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class TCVatandasiKisiKutukleri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiBilgisi KisiBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NufusCuzdaniBilgisi NufusCuzdaniBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCKKBilgisi TCKKBilgisi { get; set; }
    }
    
    /// <summary>
    /// With no Order set, DataContractSerializer expects these members in alphabetical order, which
    /// is how they stand here. Renaming one changes both its element name and its expected
    /// position.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AnneTCKimlikNo { get; set; }
        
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
}
