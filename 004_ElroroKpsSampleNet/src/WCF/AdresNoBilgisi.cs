/*
 * Looks up one residence address number over a WCF channel secured by an issued token. Connection
 * settings live in the shared KPSConfiguration instance. Reading AdresNoSorgula does the whole
 * call: it opens the factory from a config file path, sends one ID criterion and closes the
 * factory. It then copies either the address number or a prefixed error text into the two result
 * fields.
 */
using System;
using System.Collections.Generic;
using Elroro.Kps.Sample.WCF.Utilities;
using Elroro.Kps.Sample.Net.WCF.AdresNoSorgula;
using Elroro.Kps.Sample.Net.WCF.BilesikKutukSorgula;
using Microsoft.IdentityModel.Protocols.WSTrust;
using Elroro.Kps.Sample.Net.Utilities;
using System.ServiceModel;

namespace Elroro.Kps.Sample.Net.WCF
{
    /// <summary>
    /// Looks up the residence address number for TCKimlikNo. Outcomes are read from AdresNo and
    /// HataKodu, which each lookup clears first.
    /// </summary>
    public class AdresNoBilgisi : IAdresNoBilgisi
    {
        /// <summary>
        /// Holds the last error text. It is prefixed "(s)" for an error on the whole response,
        /// "(k)" for an error on one result item, and "(e)" for a caught exception.
        /// </summary>
        private string _Hata;
        private string _AdresNo;
        #region "interface implementation"
        private string tCKimlikNo;

        /// <summary>
        /// These three properties keep nothing on this object and read and write
        /// KPSConfiguration.Instance, so a value set here is seen by every other object reading
        /// that instance, KisiBilgileri included.
        /// </summary>
        public string fnSetEndPoint { 
            get 
            {
                return KPSConfiguration.Instance.EndPoint;
            }
            set 
            {
                KPSConfiguration.Instance.EndPoint = value;
            }
        }

        public string fnSetUserName { 
            get 
            {
                return KPSConfiguration.Instance.Username;
            } 
            set 
            {
                KPSConfiguration.Instance.Username = value;
            }
        }
        public string fnSetPassword
        {
            get
            {
                return KPSConfiguration.Instance.Password;
            }
            set
            {
                KPSConfiguration.Instance.Password = value;
            }
        }

        public string TCKimlikNo { get => tCKimlikNo; set => tCKimlikNo = value; }

        public string AdresNo { get { return _AdresNo; } }

        public string HataKodu { get { return _Hata; } }

        /// <summary>
        /// Returns true whenever the service answered, even if HataKodu was set from the reply. It
        /// returns false only when an exception was caught, after the factory is aborted.
        /// </summary>
        public bool AdresNoSorgula
        {
            get
            {
                CustomChannelFactory<KimlikNoSorgulaAdresServis> cf = null;
                try
                {
                    _AdresNo = _Hata = null;

                    cf = new CustomChannelFactory<KimlikNoSorgulaAdresServis>(ConfigSettings.getConfigFilePath());

                    cf.Credentials.SupportInteractive = false;

                    cf.ConfigureChannelFactory();
                    KimlikNoSorgulaAdresServis channel = ChannelFactoryOperations.CreateChannelWithIssuedToken(cf, KPSServiceFactory.Instance.CreateToken());

                    List<KimlikNoileAdresSorguKriteri> sorgulaParam = new List<KimlikNoileAdresSorguKriteri>();
                    // long.Parse throws for a null, empty, non-digit or out-of-range TCKimlikNo,
                    // and that ends in the catch with an "(e)" message.
                    sorgulaParam.Add(new KimlikNoileAdresSorguKriteri() { KimlikNo = long.Parse(TCKimlikNo) });

                    var p = channel.Sorgula(sorgulaParam);
                    // Closing the factory closes the channel it made as well.
                    cf.Close();

                    if (p.HataBilgisi == null)
                    {
                        // Each item overwrites the fields, so with two items, an error on the
                        // second leaves the first item's address in AdresNo alongside the "(k)"
                        // text.
                        foreach (var item in p.SorguSonucu)
                        {
                            if (item.HataBilgisi == null)
                            {
                                _AdresNo = item.YerlesimYeriAdresi.AdresNo.ToString();
                            }
                            else
                            {
                                _Hata = "(k)" + item.HataBilgisi.Aciklama;
                            }
                        }
                    }
                    else
                    {
                        _Hata = "(s)" + p.HataBilgisi.Aciklama;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // cf is still null if the constructor itself threw, so the null-conditional
                    // skips Abort then.
                    cf?.Abort();
                    _Hata = "(e)" + ex.Message;
                    return false;
                }
            }
        }
        #endregion

        ~AdresNoBilgisi()
        {
        }
    }
}
