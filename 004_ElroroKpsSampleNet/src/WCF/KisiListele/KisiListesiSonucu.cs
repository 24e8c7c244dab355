namespace Elroro.Kps.Sample.Net.WCF.KisiListele {
    
    /// <remarks>Named by KisiListeleServis; no code reads its members.</remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiListesiSonucu {
    }
    
    /// <remarks>Named by KisiListeleServis; no code sets its members.</remarks>
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiListeleSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public class KisiListeleSorguKriteri {
    }
}
