#pragma warning disable 1591

namespace Elroro.Kps.Sample.Net.WCF.KisiListele {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstCinsiyet", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public enum CstCinsiyet : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bilinmeyen = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Erkek = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kadin = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiListele.KisiListeleServis")]
    public interface KisiListeleServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiListeleServis/SayfalaResponse")]
        Elroro.Kps.Sample.Net.WCF.KisiListele.KisiListesiSonucu Sayfala(Elroro.Kps.Sample.Net.WCF.KisiListele.KisiListeleSorguKriteri kriter);
    }
}

#pragma warning restore 1591
