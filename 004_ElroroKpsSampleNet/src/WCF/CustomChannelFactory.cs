/*
 * Builds a WCF client channel factory for contract T from a configuration file other than the
 * application's own. The constructor opens that file as a mapped exe configuration and finds the
 * first client endpoint whose contract matches T's configuration name. It then creates that
 * endpoint's binding type, applies the named binding configuration and initializes the endpoint
 * with the binding and address.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace Elroro.Kps.Sample.Net.WCF
{
    /// <summary>
    /// A channel factory whose endpoint (address and binding) is the client endpoint for contract T
    /// in the given configuration file.
    /// </summary>
    public class CustomChannelFactory<T> : ChannelFactory<T>
    {
        public CustomChannelFactory(string configFilePath)
            : base(typeof(T))
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None));
            string contract = ContractDescription.GetContract(typeof(T)).ConfigurationName;

            foreach (ChannelEndpointElement endpoint in serviceModel.Client.Endpoints)
            {
                if (endpoint.Contract != contract)
                    continue;

                BindingCollectionElement bindings = serviceModel.Bindings[endpoint.Binding];
                Binding binding = (Binding)Activator.CreateInstance(bindings.BindingType);
                foreach (IBindingConfigurationElement configured in bindings.ConfiguredBindings)
                {
                    // When no configured binding carries the endpoint's BindingConfiguration name,
                    // the binding keeps the defaults of its parameterless constructor.
                    if (configured.Name == endpoint.BindingConfiguration)
                        configured.ApplyConfiguration(binding);
                }
                InitializeEndpoint(binding, new EndpointAddress(endpoint.Address));
                // Only the first matching endpoint is used; later client endpoints for the same
                // contract are never looked at.
                return;
            }
            throw new ConfigurationErrorsException("No client endpoint for contract " + contract + " in " + configFilePath);
        }
    }
}
