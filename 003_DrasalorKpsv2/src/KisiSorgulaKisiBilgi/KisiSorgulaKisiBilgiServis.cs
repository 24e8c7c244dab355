/*
 * WCF client contract for finding ID numbers from personal details. ListeleCoklu sends a list of
 * criteria holding Ad, Soyad, AnneAd, BabaAd, Cinsiyet, a DogumTarih split into three ints,
 * DogumYer and a query mode. It returns a request-level error plus a list of entries, each with
 * its own error and a nullable ID. Parametre resolves to the AdresNoSorgula one.
 */
namespace Drasalor.Kps.v2.KisiSorgulaKisiBilgi {
    using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
    using Elroro.Kps.Sample.Net.WCF.KisiListele;
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiSorgulaKisiBilgi.KisiSorgulaKisiBilgiServis")]
    public interface KisiSorgulaKisiBilgiServis {
        
        /// <summary>
        /// Action and ReplyAction must stay equal to the service's SOAP actions for this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKisiBilgiServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKisiBilgiServis/ListeleCokluResponse")]
        KisiBilgilerindenKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<KisiSorgulaKisiBilgiSorguKriteri> kriterListesi);
    }
    
    /// <summary>
    /// The enum is serialized by member name through EnumMember, so Normal is the only value that
    /// can be sent. DataContractSerializer rejects any other number cast to this enum.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiSorguMode", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public enum KisiSorguMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
    }
    
    /// <remarks>CstCinsiyet is 004's, which carries the same wire name.</remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiSorgulaKisiBilgiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiSorgulaKisiBilgiSorguKriteri {
        
        /// <summary>
        /// With no Order set, the members are expected in alphabetical order, which is how they are
        /// listed. A renamed property moves its element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnneAd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BabaAd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CstCinsiyet Cinsiyet { get; set; }
        
        /// <summary>
        /// The date goes as three ints: day 5, month 3 and year 1980 are sent as DogumTarihGun 5,
        /// DogumTarihAy 3 and DogumTarihYil 1980. Any part left unset is sent as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DogumTarihAy { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DogumTarihGun { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DogumTarihYil { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DogumYer { get; set; }
        
        /// <summary>
        /// Left unset, this defaults to 0, which is Normal.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiSorguMode KisiSorguModu { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Soyad { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgilerindenKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiBilgilerindenKisiBilgisiSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KisiBilgilerindenKisiBilgisi> SorguSonucu { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgilerindenKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiBilgilerindenKisiBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        /// <summary>
        /// This is nullable, so an entry whose own HataBilgisi is set may carry no ID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
    }
}
