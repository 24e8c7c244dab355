namespace KPS.BilesikKutukSorgula {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="BilesikKutukSorgula.BilesikKutukSorgulaKimlikNoServis")]
    public interface BilesikKutukSorgulaKimlikNoServis {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/BilesikKutukSorgulaKimlikNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/BilesikKutukSorgulaKimlikNoServis/SorgulaRespon" +
            "se")]
        KPS.BilesikKutukSorgula.BilesikKutukBilgileriSonucu Sorgula(KPS.BilesikKutukSorgula.BilesikKutukSorgulaKimlikNoSorguKriteri[] kriterListesi);
    }
}
