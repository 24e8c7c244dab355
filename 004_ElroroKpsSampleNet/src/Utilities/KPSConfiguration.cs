/*
 * Holds the KPS endpoint address and the username and password in one shared, mutable instance,
 * which the token factory reads each time it requests a token. The endpoint starts at a built-in
 * address. Username and password start as null until a caller assigns them.
 */
namespace Elroro.Kps.Sample.Net.Utilities
{
    public class KPSConfiguration
    {
        private string endPoint;
        private string username;
        private string password;

        private KPSConfiguration()
        {
            endPoint = "https://kpsv2test.nvi.gov.tr/Services/RoutingService.svc";//Yazılım Test Adresi
        }

        public static KPSConfiguration Instance = new KPSConfiguration();

        public string EndPoint
        {
            get
            {
                return endPoint;
            }
            set
            {
                endPoint = value;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
    }
}
