/*
 * Data contracts for the residence-address query by ID: a criterion, a result with a request-level
 * error and per-record entries, and the address with its type and two alternative forms. Parametre
 * sits in a different XML namespace from the rest. DataContractSerializer reads its Aciklama and
 * Kod in that namespace even when Parametre is nested in these types.
 */
namespace KPS.TCKimlikAdresSorgula {
    
    /// <summary>
    /// Kisi.Hata takes this type for the errors of both services, and a null Kod is reported as -1.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Parametre", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class Parametre {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Aciklama { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Kod { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KimlikNoileAdresSorguKriteri", Namespace="http://kps.nvi.gov.tr/2016/10/01")]
    public class KimlikNoileAdresSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
    }
    
    /// <summary>
    /// Kisi sends one criterion and reads only index 0 of SorguSonucu, so an empty array throws
    /// inside its try.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="KimlikNoileKisiAdresBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2016/10/01")]
    public class KimlikNoileKisiAdresBilgileriSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KimlikNoileKisiAdresBilgileri[] SorguSonucu { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KimlikNoileKisiAdresBilgileri", Namespace="http://kps.nvi.gov.tr/2016/10/01")]
    public class KimlikNoileKisiAdresBilgileri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public YerlesimYeriAdresi YerlesimYeriAdresi { get; set; }
    }
    
    /// <remarks>The residence address: its type, and the town or the province/district centre form.</remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="YerlesimYeriAdresi", Namespace="http://kps.nvi.gov.tr/2016/10/01")]
    public class YerlesimYeriAdresi {
        
        /// <summary>
        /// Kisi copies only AdresTip's Aciklama into AdresTipi, which is null when AdresTip is
        /// absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre AdresTip { get; set; }
        
        /// <summary>
        /// Kisi.AdresYaz reads this form only when IlIlceMerkezAdresi is null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KimlikNoileBeldeAdresi BeldeAdresi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KimlikNoileIlIlceMerkezi IlIlceMerkezAdresi { get; set; }
    }
}
