/*
 * Tests the KPS Kisi class. KisiSorgula takes the user, the password and a numeric id, and fills
 * the person and residence address fields along with a numeric HataKodu and a HataMesaji. The
 * codes checked are 0 with an empty message on success, 1 with "Kayıt bulunamadı." for an unknown
 * id, and -1 with the exception's message for a wrong password. The tests run against the KPS
 * collection's server.
 */
using KPS;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("KPS")]
    public class KisiTests
    {
        [Fact]
        public void KisiSorgula_FillsRecordAndResidenceAddress()
        {
            Kisi kisi = new Kisi();

            kisi.KisiSorgula(KpsSunucu.Kullanici, KpsSunucu.Sifre, 12345678028);

            Assert.Equal(0, kisi.HataKodu);
            Assert.Equal("", kisi.HataMesaji);
            Assert.Equal("12345678028", kisi.TCKimlikNo);
            // Kisi keeps the zero-padded date "03/11/1975", while the Drasalor query gives
            // "3/11/1975" for the same id.
            Assert.Equal("03/11/1975", kisi.DogumTarih);
            Assert.Equal(34567890248L, kisi.AnneTCKimlikNo);
            Assert.Equal("Erkek", kisi.Cinsiyet);
            Assert.Equal("BEKAR", kisi.MedeniHal);
            Assert.Equal("045678", kisi.CuzdanNo);
            // Cilt, AileSiraNo and DogumYerKod keep their leading zeros as strings, unlike the
            // unpadded values of the Drasalor query.
            Assert.Equal("0007", kisi.Cilt);
            Assert.Equal("00118", kisi.AileSiraNo);
            Assert.Equal("00035", kisi.DogumYerKod);
            Assert.Equal("1203", kisi.KimlikIlceKod);
            Assert.Equal("BELDE", kisi.AdresTipi);
            Assert.Equal(35, kisi.AdrsIlKodu);
            Assert.Equal("TORBALI", kisi.AdrsIlce);
            Assert.Equal("ZEYTİN SK.", kisi.AdrsCSBM);
            Assert.Equal("7", kisi.AdrsDisKapiNo);
        }

        [Fact]
        public void KisiSorgula_UnknownId_GivesRecordError()
        {
            Kisi kisi = new Kisi();

            kisi.KisiSorgula(KpsSunucu.Kullanici, KpsSunucu.Sifre, 11111111110);

            Assert.Equal(1, kisi.HataKodu);
            Assert.Equal("Kayıt bulunamadı.", kisi.HataMesaji);
            // On a not-found result the person fields stay null.
            Assert.Null(kisi.TCKimlikNo);
        }

        [Fact]
        public void KisiSorgula_WrongPassword_GivesExceptionMessage()
        {
            // Dropping the cached token forces a new token request, which is where the wrong
            // password fails with -1.
            KpsSunucu.JetonuUnut();
            Kisi kisi = new Kisi();

            kisi.KisiSorgula(KpsSunucu.Kullanici, "yanlis", 10000000146);

            Assert.Equal(-1, kisi.HataKodu);
            Assert.Equal("Kullanıcı adı veya şifre hatalı.", kisi.HataMesaji);
        }
    }
}
