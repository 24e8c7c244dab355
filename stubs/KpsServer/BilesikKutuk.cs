// The stand-in server's own wire classes for BilesikKutukSorgulaKimlikNoServis/Sorgula, which 002 and
// 004 both call on the same SOAP action: the union of what the two read. Parametre, TarihBilgisi,
// TemelBilgisi and KayitYeriBilgisi are 004's, which carry the same wire names and members.
namespace KpsServer
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
    using Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula;

    [ServiceContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public interface BilesikKutukSorgulaKimlikNoServis
    {
        [OperationContract(Action = "http://kps.nvi.gov.tr/2011/01/01/BilesikKutukSorgulaKimlikNoServis/Sorgula", ReplyAction = "http://kps.nvi.gov.tr/2011/01/01/BilesikKutukSorgulaKimlikNoServis/SorgulaResponse")]
        BilesikKutukBilgileriSonucu Sorgula(List<BilesikKutukSorgulaKimlikNoSorguKriteri> kriterListesi);
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukSorgulaKimlikNoSorguKriteri
    {
        [DataMember] public long? KimlikNo { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukBilgileriSonucu
    {
        [DataMember] public Parametre HataBilgisi { get; set; }
        [DataMember] public List<BilesikKutukBilgileri> SorguSonucu { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class BilesikKutukBilgileri
    {
        [DataMember] public Parametre HataBilgisi { get; set; }
        [DataMember] public MaviKartliKisiKutukleri MaviKartliKisiKutukleri { get; set; }
        [DataMember] public TCVatandasiKisiKutukleri TCVatandasiKisiKutukleri { get; set; }
        [DataMember] public YabanciKisiKutukleri YabanciKisiKutukleri { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class TCVatandasiKisiKutukleri
    {
        [DataMember] public TCVatandasiKisiBilgisi KisiBilgisi { get; set; }
        [DataMember] public NufusCuzdaniBilgisi NufusCuzdaniBilgisi { get; set; }
        [DataMember] public TCKKBilgisi TCKKBilgisi { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class TCVatandasiKisiBilgisi
    {
        [DataMember] public long? AnneTCKimlikNo { get; set; }
        [DataMember] public int? DogumYerKod { get; set; }
        [DataMember] public DurumBilgisi DurumBilgisi { get; set; }
        [DataMember] public KayitYeriBilgisi KayitYeriBilgisi { get; set; }
        [DataMember] public long? TCKimlikNo { get; set; }
        [DataMember] public TemelBilgisi TemelBilgisi { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class DurumBilgisi
    {
        [DataMember] public Parametre MedeniHal { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class NufusCuzdaniBilgisi
    {
        [DataMember] public int? No { get; set; }
        [DataMember] public string Seri { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class TCKKBilgisi
    {
        [DataMember] public string SeriNo { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class MaviKartliKisiKutukleri
    {
        [DataMember] public MaviKartliKisiBilgisi KisiBilgisi { get; set; }
        [DataMember] public MaviKartBilgisi MaviKartBilgisi { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class MaviKartliKisiBilgisi
    {
        [DataMember] public long? KimlikNo { get; set; }
        [DataMember] public TemelBilgisi TemelBilgisi { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class MaviKartBilgisi
    {
        [DataMember] public string Ad { get; set; }
        [DataMember] public long? KimlikNo { get; set; }
        [DataMember] public string Soyad { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class YabanciKisiKutukleri
    {
        [DataMember] public YabanciKisiBilgisi KisiBilgisi { get; set; }
    }

    [DataContract(Namespace = "http://kps.nvi.gov.tr/2011/01/01")]
    public class YabanciKisiBilgisi
    {
        [DataMember] public TarihBilgisi DogumTarih { get; set; }
        [DataMember] public long? KimlikNo { get; set; }
        [DataMember] public TemelBilgisi TemelBilgisi { get; set; }
    }
}
