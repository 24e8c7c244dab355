using System;
using System.Configuration;
using System.ServiceModel.Configuration;

namespace Elroro.Kps.Sample.Net.Utilities
{
    /// <summary>
    /// Reads the WCF settings of the running program's configuration file.
    /// </summary>
    public static class ConfigSettings
    {
        public static string getConfigFilePath()
        {
            return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        }

        /// <summary>
        /// The address of the client endpoint of that name.
        /// </summary>
        public static string GetEndpointAddress(string endpointName)
        {
            ClientSection client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            foreach (ChannelEndpointElement endpoint in client.Endpoints)
            {
                if (endpoint.Name == endpointName)
                    return endpoint.Address.ToString();
            }
            throw new ConfigurationErrorsException("No client endpoint named " + endpointName + " in " + getConfigFilePath());
        }
    }
}
