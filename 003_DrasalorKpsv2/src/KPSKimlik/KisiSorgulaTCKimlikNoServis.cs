/*
 * WCF client contract for listing person records by ID. ListeleCoklu sends a list of criteria and
 * returns one result, which holds a request-level error and a list of records. Each record has its
 * own error plus the registry and basic data types shared with the composite record contracts.
 * Parametre here resolves to the one in the AdresNoSorgula namespace.
 */
namespace Drasalor.Kps.v2.KPSKimlik {
    using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
    using Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula;
    
    /// <summary>
    /// WCF uses ConfigurationName to find a client endpoint in the configuration file. That
    /// endpoint's contract attribute must carry this exact name.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KPSKimlik.KisiSorgulaTCKimlikNoServis")]
    public interface KisiSorgulaTCKimlikNoServis {
        
        /// <summary>
        /// Action and ReplyAction are matched against the service's SOAP actions, so both strings
        /// must stay exactly as the service defines them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaTCKimlikNoServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaTCKimlikNoServis/ListeleCokluResponse")]
        KisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<KisiSorgulaTCKimlikNoSorguKriteri> kriterListesi);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiSorgulaTCKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiSorgulaTCKimlikNoSorguKriteri {
        
        /// <summary>
        /// This is nullable, so an unset value is sent as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiBilgisiSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KisiBilgisi> SorguSonucu { get; set; }
    }
    
    /// <remarks>TemelBilgisi and KayitYeriBilgisi are 004's, which carry the same wire names.</remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiBilgisi {
        
        /// <summary>
        /// Each record has its own error next to the request-level one in KisiBilgisiSonucu.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KayitYeriBilgisi KayitYeriBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TemelBilgisi TemelBilgisi { get; set; }
    }
}
