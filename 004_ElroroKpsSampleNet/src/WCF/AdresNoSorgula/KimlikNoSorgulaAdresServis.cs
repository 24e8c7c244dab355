#pragma warning disable 1591

namespace Elroro.Kps.Sample.Net.WCF.AdresNoSorgula {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/01/01", ConfigurationName="AdresNoSorgula.KimlikNoSorgulaAdresServis")]
    public interface KimlikNoSorgulaAdresServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/01/01/KimlikNoSorgulaAdresServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2014/01/01/KimlikNoSorgulaAdresServis/SorgulaResponse")]
        Elroro.Kps.Sample.Net.WCF.AdresNoSorgula.KimlikNoileKisiAdresBilgileriSonucu Sorgula(System.Collections.Generic.List<Elroro.Kps.Sample.Net.WCF.AdresNoSorgula.KimlikNoileAdresSorguKriteri> kriterListesi);
    }
}

#pragma warning restore 1591
