/*
 * Tests the Elroro KisiBilgileri and AdresNoBilgisi queries against the server of the KPS
 * collection. Both helpers set the shared endpoint and user. KisiBilgileri also takes an optional
 * password so that one test can send a wrong one. The tests cover a citizen record, blue card and
 * foreigner ids, the residence address number, and an unknown id. They also cover reuse of one
 * instance across queries, a wrong password, and a non-numeric id, and they check which cases give
 * false with an "(e)" text and which give true.
 */
using Elroro.Kps.Sample.Net.WCF;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("KPS")]
    public class ElroroTests
    {
        /// <summary>
        /// The password defaults to the fixture's password, and only WrongPassword_GivesFalseAndE
        /// passes a different one.
        /// </summary>
        private static KisiBilgileri KisiBilgileri(string kimlikNo, string sifre = KpsSunucu.Sifre)
        {
            return new KisiBilgileri { fnSetEndPoint = KpsSunucu.Routing, fnSetUserName = KpsSunucu.Kullanici, fnSetPassword = sifre, ArananTCKimlikNo = kimlikNo };
        }

        private static AdresNoBilgisi AdresNoBilgisi(string kimlikNo)
        {
            return new AdresNoBilgisi { fnSetEndPoint = KpsSunucu.Routing, fnSetUserName = KpsSunucu.Kullanici, fnSetPassword = KpsSunucu.Sifre, TCKimlikNo = kimlikNo };
        }

        [Fact]
        public void TCKimlikNoSorgula_Citizen_FillsRecord()
        {
            KisiBilgileri kisi = KisiBilgileri("10000000146");

            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Null(kisi.HataKodu);
            Assert.Equal("10000000146", kisi.TCKimlikNo);
            Assert.Equal("AYŞE", kisi.Ad);
            // The day and month come without leading zeros, so 14 May 1980 reads "14/5/1980".
            Assert.Equal("14/5/1980", kisi.DogumTarih);
            Assert.Equal("2", kisi.MedeniHal);
            Assert.Equal("A01", kisi.CuzdanSeri);
            Assert.Equal("A12B34567", kisi.SeriNo);
            // Here the district code and birthplace code come back as strings, unlike the int
            // codes of the Drasalor queries.
            Assert.Equal("1130", kisi.IlceKod);
            Assert.Equal("ÇANKAYA", kisi.Ilce);
            Assert.Equal("6", kisi.DogumYerKod);
        }

        [Theory]
        [InlineData("99123456740", "HANS", "DEMİR")]
        [InlineData("99876543292", "JOHN", "SMITH")]
        public void TCKimlikNoSorgula_BlueCardHolderAndForeigner_FillIdAndNames(string kimlikNo, string ad, string soyad)
        {
            KisiBilgileri kisi = KisiBilgileri(kimlikNo);

            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Equal(kimlikNo, kisi.TCKimlikNo);
            Assert.Equal(ad, kisi.Ad);
            Assert.Equal(soyad, kisi.Soyad);
        }

        [Fact]
        public void AdresNoSorgula_GivesResidenceAddressNumber()
        {
            AdresNoBilgisi adres = AdresNoBilgisi("10000000146");

            Assert.True(adres.AdresNoSorgula);
            Assert.Equal("1234567890", adres.AdresNo);
            Assert.Null(adres.HataKodu);
        }

        [Fact]
        public void UnknownId_AddressGivesRecordError_CompositeFillsNothing()
        {
            AdresNoBilgisi adres = AdresNoBilgisi("11111111110");
            KisiBilgileri kisi = KisiBilgileri("11111111110");

            // An unknown id is not a failure for the address query: it gives true with a "(k)"
            // text and a null AdresNo.
            Assert.True(adres.AdresNoSorgula);
            Assert.Equal("(k)Kayıt bulunamadı.", adres.HataKodu);
            Assert.Null(adres.AdresNo);
            Assert.True(kisi.TCKimlikNoSorgula);
            // The composite person query also gives true for an unknown id but only leaves
            // TCKimlikNo null, and this test does not check its HataKodu.
            Assert.Null(kisi.TCKimlikNo);
        }

        [Fact]
        public void OneInstance_QueriedAgain_ShowsOnlyTheNewResult()
        {
            KisiBilgileri kisi = KisiBilgileri("12ab");
            AdresNoBilgisi adres = AdresNoBilgisi("10000000146");

            // The first query on this instance fails on the non-numeric id. The id is then
            // replaced, and the next reads check that the "(e)" text is cleared.
            Assert.False(kisi.TCKimlikNoSorgula);
            kisi.ArananTCKimlikNo = "10000000146";
            Assert.True(kisi.TCKimlikNoSorgula);
            // Reading the property a second time runs the same query again and must still give
            // true.
            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Null(kisi.HataKodu);
            Assert.Equal("A12B34567", kisi.SeriNo);
            kisi.ArananTCKimlikNo = "99123456740";
            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Equal("99123456740", kisi.TCKimlikNo);
            Assert.Equal("HANS", kisi.Ad);
            // The foreigner record has no MedeniHal, so null here shows that the citizen's earlier
            // value was cleared.
            Assert.Null(kisi.MedeniHal);

            Assert.True(adres.AdresNoSorgula);
            adres.TCKimlikNo = "11111111110";
            Assert.True(adres.AdresNoSorgula);
            // The not-found query clears the AdresNo left from the earlier found query, and the
            // found query after it clears the "(k)" text.
            Assert.Null(adres.AdresNo);
            adres.TCKimlikNo = "10000000146";
            Assert.True(adres.AdresNoSorgula);
            Assert.Null(adres.HataKodu);
        }

        [Fact]
        public void WrongPassword_GivesFalseAndE()
        {
            // The token cached from earlier tests is dropped first. Otherwise the query would
            // reuse it and the wrong password would never reach the token request.
            KpsSunucu.JetonuUnut();
            KisiBilgileri kisi = KisiBilgileri("10000000146", "yanlis");

            Assert.False(kisi.TCKimlikNoSorgula);
            Assert.Equal("(e)Kullanıcı adı veya şifre hatalı.", kisi.HataKodu);
        }

        [Fact]
        public void NonNumericId_GivesFalseAndE()
        {
            KisiBilgileri kisi = KisiBilgileri("12ab");
            AdresNoBilgisi adres = AdresNoBilgisi("12ab");

            Assert.False(kisi.TCKimlikNoSorgula);
            Assert.StartsWith("(e)", kisi.HataKodu);
            Assert.False(adres.AdresNoSorgula);
            Assert.StartsWith("(e)", adres.HataKodu);
        }
    }
}
