namespace KPS.TCKimlikAdresSorgula {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KimlikNoSorgulaAdresServisClient : System.ServiceModel.ClientBase<KimlikNoSorgulaAdresServis>, KimlikNoSorgulaAdresServis {
        
        public KimlikNoSorgulaAdresServisClient() {
        }
        
        public KimlikNoSorgulaAdresServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public KimlikNoSorgulaAdresServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KimlikNoSorgulaAdresServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KimlikNoSorgulaAdresServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public KimlikNoileKisiAdresBilgileriSonucu Sorgula(KimlikNoileAdresSorguKriteri[] kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
