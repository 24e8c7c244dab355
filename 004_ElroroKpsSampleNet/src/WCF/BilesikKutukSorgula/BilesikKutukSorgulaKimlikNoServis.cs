#pragma warning disable 1591

namespace Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="BilesikKutukSorgula.BilesikKutukSorgulaKimlikNoServis")]
    public interface BilesikKutukSorgulaKimlikNoServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/BilesikKutukSorgulaKimlikNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/BilesikKutukSorgulaKimlikNoServis/SorgulaResponse")]
        Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula.BilesikKutukBilgileriSonucu Sorgula(System.Collections.Generic.List<Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula.BilesikKutukSorgulaKimlikNoSorguKriteri> kriterListesi);
    }
}

#pragma warning restore 1591
