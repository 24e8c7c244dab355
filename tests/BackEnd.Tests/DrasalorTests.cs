/*
 * Tests the Drasalor KisiBilgileri, SorgulaKisiBilgi and SorgulaKayitYeri queries against the KPS
 * server that the KpsSunucu collection fixture starts. Each query object gets the shared endpoint
 * and credentials, and the tests read its boolean query property first and then check the fields
 * and HataKodu it filled. A found record gives true and a null HataKodu. A missing record still
 * gives true, with a "(k)" text and cleared fields. A bad input gives false with an "(e)" text,
 * and the next good query on the same instance clears that text.
 */
using System;
using Drasalor.Kps.v2;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Joining the KPS collection makes these tests share the one server that the KpsSunucu fixture
    /// starts, and keeps them from running alongside the other KPS classes.
    /// </summary>
    [Collection("KPS")]
    public class DrasalorTests
    {
        private static KisiBilgileri KisiBilgileri(string kimlikNo)
        {
            return new KisiBilgileri { fnSetEndPoint = KpsSunucu.Routing, fnSetUserName = KpsSunucu.Kullanici, fnSetPassword = KpsSunucu.Sifre, ArananTCKimlikNo = kimlikNo };
        }

        private static SorgulaKisiBilgi SorgulaKisiBilgi(int cinsiyet)
        {
            return new SorgulaKisiBilgi
            {
                fnSetEndPoint = KpsSunucu.Routing, fnSetUserName = KpsSunucu.Kullanici, fnSetPassword = KpsSunucu.Sifre,
                Ad = "mehmet ali", Soyad = "kaya", AnneAd = "zeynep", BabaAd = "hasan", DogumTarih = new DateTime(1975, 11, 3), DogumYer = "izmir", Cinsiyet = cinsiyet
            };
        }

        [Fact]
        public void TCKimlikNoSorgula_FillsPerson()
        {
            KisiBilgileri kisi = KisiBilgileri("12345678028");

            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Null(kisi.HataKodu);
            Assert.Equal("MEHMET ALİ", kisi.Ad);
            // This service gives the date without leading zeros, while Kisi in KisiTests gives
            // "03/11/1975" for the same person.
            Assert.Equal("3/11/1975", kisi.DogumTarih);
            Assert.Equal("Erkek", kisi.Cinsiyet);
            Assert.Equal("118", kisi.AileSiraNo);
            Assert.Equal("AYRANCILAR", kisi.Cilt);
            // IlKod and IlceKod are ints here, while Elroro's KisiBilgileri returns IlceKod as a
            // string.
            Assert.Equal(35, kisi.IlKod);
            Assert.Equal(1203, kisi.IlceKod);
        }

        [Fact]
        public void KisiBilgisindenTCNoBul_FindsIdFromPersonDetails()
        {
            SorgulaKisiBilgi sorgu = SorgulaKisiBilgi(0);

            Assert.True(sorgu.KisiBilgisindenTCNoBul);
            Assert.Null(sorgu.HataKodu);
            Assert.Equal(12345678028L, sorgu.TCKimlikNo);
        }

        [Fact]
        public void KayitYerindenTCNoBul_FindsIdFromRegistryRecord()
        {
            SorgulaKayitYeri sorgu = new SorgulaKayitYeri
            {
                fnSetEndPoint = KpsSunucu.Routing, fnSetUserName = KpsSunucu.Kullanici, fnSetPassword = KpsSunucu.Sifre,
                AileSiraNo = "34", BireySiraNo = "2", CiltNo = "12", Ilce = 1130
            };

            Assert.True(sorgu.KayitYerindenTCNoBul);
            Assert.Null(sorgu.HataKodu);
            Assert.Equal(10000000146L, sorgu.TCKimlikNo);
        }

        [Fact]
        public void NoSuchPerson_AfterOneFound_GivesTrueWithRecordErrorOnly()
        {
            KisiBilgileri kisi = KisiBilgileri("12345678028");
            SorgulaKisiBilgi sorgu = SorgulaKisiBilgi(0);
            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.True(sorgu.KisiBilgisindenTCNoBul);
            // Both instances are reused after a found result, so the asserts below check that the
            // old Ad and TCKimlikNo do not carry over into the not-found result.
            kisi.ArananTCKimlikNo = "11111111110";
            sorgu.Cinsiyet = 1;

            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Equal("(k)Kayıt bulunamadı.", kisi.HataKodu);
            Assert.Null(kisi.Ad);
            Assert.True(sorgu.KisiBilgisindenTCNoBul);
            Assert.Equal("(k)Kayıt bulunamadı.", sorgu.HataKodu);
            // For an id that is not found, TCKimlikNo reads 0 rather than null because it is a
            // long.
            Assert.Equal(0L, sorgu.TCKimlikNo);
        }

        [Fact]
        public void EmptyArananTCKimlikNo_GivesFalseAndE_TheNextQueryClearsIt()
        {
            // An empty id fails before any record is found, so the query gives false and an "(e)"
            // text rather than the "(k)" not-found text.
            KisiBilgileri kisi = KisiBilgileri("");

            Assert.False(kisi.TCKimlikNoSorgula);
            Assert.StartsWith("(e)", kisi.HataKodu);
            kisi.ArananTCKimlikNo = "12345678028";
            Assert.True(kisi.TCKimlikNoSorgula);
            Assert.Null(kisi.HataKodu);
        }
    }
}
