/*
 * Obtains a WS-Trust 1.3 security token for the KPS service and caches it in one shared instance.
 * CreateToken reuses the cached token until its ValidTo has passed; only then does it open a
 * channel to the "STSIssuerService" endpoint configuration. Each new request uses the username,
 * password and endpoint currently held by KPSConfiguration.Instance, so these must be set before
 * the first call.
 */
using Microsoft.IdentityModel.Protocols.WSTrust;
using System;
using System.IdentityModel.Tokens;
using System.ServiceModel.Security;
using Elroro.Kps.Sample.Net.Utilities;
using System.ServiceModel;
using WSTrustChannel = Microsoft.IdentityModel.Protocols.WSTrust.WSTrustChannel;
using WSTrustChannelFactory = Microsoft.IdentityModel.Protocols.WSTrust.WSTrustChannelFactory;

namespace Elroro.Kps.Sample.WCF.Utilities
{
    public class KPSServiceFactory
    {
        private static KPSServiceFactory instance;
        /// <summary>
        /// Cached token, kept across calls and replaced only when CreateToken issues a new one.
        /// </summary>
        private SecurityToken token;

        private KPSServiceFactory()
        {
        }

        public static KPSServiceFactory Instance
        {
            get 
            {
                if (instance == null)
                    instance = new KPSServiceFactory();

                return instance;
            }
        }

        public SecurityToken CreateToken()
        {

            // The check is done in UTC, and a token whose ValidTo equals the current instant
            // counts as expired and is reissued.
            if (token == null || token.ValidTo <= DateTime.Now.ToUniversalTime())
            {
                WSTrustChannelFactory factory = new WSTrustChannelFactory("STSIssuerService");

                factory.TrustVersion = TrustVersion.WSTrust13;
                // Credentials are read only when a token is issued, so changing them has no effect
                // while a cached token is still valid.
                factory.Credentials.UserName.UserName = KPSConfiguration.Instance.Username;
                factory.Credentials.UserName.Password = KPSConfiguration.Instance.Password;

                WSTrustChannel channel = (WSTrustChannel)factory.CreateChannel();
                
                RequestSecurityToken token_request = new RequestSecurityToken("http://schemas.microsoft.com/idfx/requesttype/issue");

                // Changing EndPoint while a token is cached still returns the token issued for the
                // earlier address.
                token_request.AppliesTo = new EndpointAddress(KPSConfiguration.Instance.EndPoint); //KPS Servis'imizin adresi
                RequestSecurityTokenResponse token_response;

                try
                {
                    // If Issue throws, the field keeps its previous value and the exception
                    // reaches the caller after the finally block.
                    token = channel.Issue(token_request,out token_response);
                }
                finally
                {
                    // The token outlives the issue channel; the factory and its channel are
                    // released whether issuing succeeded or threw.
                    factory.Abort();
                }
            }

            return token;
        }
    }
}
