/*
 * WCF client contract for finding ID numbers from KayitYeri criteria. ListeleCoklu takes a list of
 * criteria made of AileSiraNo, BireySiraNo, Cilt and an Ilce code. It returns a request-level
 * error plus a list of entries, each with its own error and a nullable ID.
 */
namespace Drasalor.Kps.v2.KisiSorgulaKayitYeri {
    using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
    
    /// <summary>
    /// ConfigurationName must match the contract attribute of a client endpoint in the
    /// configuration file.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiSorgulaKayitYeri.KisiSorgulaKayitYeriServis")]
    public interface KisiSorgulaKayitYeriServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKayitYeriServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKayitYeriServis/ListeleCokluResponse")]
        KayitYerindenKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<KayitYerindenKisiSorguKriteri> kriterListesi);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KayitYerindenKisiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KayitYerindenKisiSorguKriteri {
        
        /// <summary>
        /// These are plain ints, so an unset field is sent as 0 rather than left out, and all four
        /// go on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AileSiraNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BireySiraNo { get; set; }
        
        /// <summary>
        /// Cilt is a number here, whereas KayitYeriBilgisi carries it as a Parametre whose Kod Kisi
        /// pads to four digits.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Cilt { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ilce { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KayitYerindenKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KayitYerindenKisiBilgisiSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KayitYerindenKisiBilgisi> SorguSonucu { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KayitYerindenKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KayitYerindenKisiBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        /// <summary>
        /// This is nullable, so an entry without an ID leaves it null; check HataBilgisi on each
        /// entry.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
    }
}
