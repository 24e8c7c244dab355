namespace KPS.TCKimlikAdresSorgula {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2016/10/01", ConfigurationName="TCKimlikAdresSorgula.KimlikNoSorgulaAdresServis")]
    public interface KimlikNoSorgulaAdresServis {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2016/10/01/KimlikNoSorgulaAdresServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2016/10/01/KimlikNoSorgulaAdresServis/SorgulaResponse")]
        KPS.TCKimlikAdresSorgula.KimlikNoileKisiAdresBilgileriSonucu Sorgula(KPS.TCKimlikAdresSorgula.KimlikNoileAdresSorguKriteri[] kriterListesi);
    }
}
