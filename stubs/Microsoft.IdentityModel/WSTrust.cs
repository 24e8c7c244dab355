// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel.dll), which no package
// registry serves. It holds only the members this program calls, doing the real work over WCF: the
// WS-Trust 1.3 issue request goes to the STS endpoint with the user name and password in a
// wsse:Security header, and the issued token rides in a wsse:Security header of every call on a
// channel made by CreateChannelWithIssuedToken.
namespace Microsoft.IdentityModel.Protocols.WSTrust
{
    using System;
    using System.IdentityModel.Tokens;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Security;
    using System.Xml;
    using System.Xml.Linq;

    [ServiceContract]
    public interface IWSTrustChannelContract
    {
        [OperationContract(Action = WSTrustChannel.IssueAction, ReplyAction = WSTrustChannel.IssueReplyAction)]
        Message Issue(Message request);
    }

    /// <summary>
    /// Reads its endpoint (address and binding) from the configuration file entry of the given name.
    /// </summary>
    public class WSTrustChannelFactory : ChannelFactory<IWSTrustChannelContract>
    {
        public WSTrustChannelFactory(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public TrustVersion TrustVersion { get; set; } = TrustVersion.WSTrust13;

        public new IWSTrustChannelContract CreateChannel()
        {
            return new WSTrustChannel(this, base.CreateChannel());
        }
    }

    public class WSTrustChannel : IWSTrustChannelContract
    {
        internal const string IssueAction = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/RST/Issue";
        internal const string IssueReplyAction = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/RSTRC/IssueFinal";
        internal const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private const string Wsp = "http://schemas.xmlsoap.org/ws/2004/09/policy";
        private const string Wsa = "http://www.w3.org/2005/08/addressing";

        private readonly WSTrustChannelFactory factory;
        private readonly IWSTrustChannelContract channel;

        public WSTrustChannel(WSTrustChannelFactory factory, IWSTrustChannelContract channel)
        {
            this.factory = factory;
            this.channel = channel;
        }

        public Message Issue(Message request)
        {
            return channel.Issue(request);
        }

        /// <summary>
        /// Sends the request with the factory's user name and password and returns the issued token
        /// with the lifetime the STS gave it. A fault from the STS is thrown as a FaultException.
        /// </summary>
        public SecurityToken Issue(RequestSecurityToken rst, out RequestSecurityTokenResponse rstr)
        {
            XNamespace trust = factory.TrustVersion.Namespace.Value;
            XElement body = new XElement(trust + "RequestSecurityToken",
                new XElement(trust + "RequestType", rst.RequestType),
                rst.AppliesTo == null ? null : new XElement((XNamespace)Wsp + "AppliesTo",
                    new XElement((XNamespace)Wsa + "EndpointReference",
                        new XElement((XNamespace)Wsa + "Address", rst.AppliesTo.Uri.AbsoluteUri))));

            Message request = Message.CreateMessage(factory.Endpoint.Binding.MessageVersion, IssueAction, body.CreateReader());
            XNamespace wsse = Wsse;
            request.Headers.Add(new SecurityHeader(new XElement(wsse + "UsernameToken",
                new XElement(wsse + "Username", factory.Credentials.UserName.UserName),
                new XElement(wsse + "Password", factory.Credentials.UserName.Password))));

            using (Message reply = Issue(request))
            {
                if (reply.IsFault)
                    throw new FaultException(MessageFault.CreateFault(reply, int.MaxValue));

                XElement response = ((XElement)XNode.ReadFrom(reply.GetReaderAtBodyContents())).DescendantsAndSelf(trust + "RequestSecurityTokenResponse").First();
                XElement lifetime = response.Element(trust + "Lifetime");
                XElement token = response.Element(trust + "RequestedSecurityToken").Elements().First();
                XmlDocument document = new XmlDocument();
                XmlElement tokenXml = (XmlElement)document.ReadNode(token.CreateReader());

                rstr = new RequestSecurityTokenResponse();
                return new GenericXmlSecurityToken(tokenXml, null,
                    XmlConvert.ToDateTime(lifetime.Element((XNamespace)Wsu + "Created").Value, XmlDateTimeSerializationMode.Utc),
                    XmlConvert.ToDateTime(lifetime.Element((XNamespace)Wsu + "Expires").Value, XmlDateTimeSerializationMode.Utc),
                    null, null, null);
            }
        }
    }

    public class RequestSecurityToken
    {
        public RequestSecurityToken(string requestType)
        {
            RequestType = requestType;
        }

        public string RequestType { get; }

        public EndpointAddress AppliesTo { get; set; }
    }

    /// <summary>
    /// The STS answer; the token itself is what Issue returns.
    /// </summary>
    public class RequestSecurityTokenResponse
    {
    }

    public static class ChannelFactoryOperations
    {
        /// <summary>
        /// Readies the factory for channels that carry an issued token. Mono cannot build the
        /// message security of a WS-HTTP binding with issued tokens, so such a binding is replaced
        /// by plain SOAP 1.2 over HTTP, and the token travels in the header this stand-in adds.
        /// </summary>
        public static void ConfigureChannelFactory<T>(this ChannelFactory<T> channelFactory)
        {
            if (channelFactory.Endpoint.Binding is WSHttpBinding binding && binding.Security.Mode != SecurityMode.None)
                channelFactory.Endpoint.Binding = new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, System.Text.Encoding.UTF8), new HttpTransportBindingElement());

            if (channelFactory.Endpoint.Behaviors.Find<IssuedTokenBehavior>() == null)
                channelFactory.Endpoint.Behaviors.Add(new IssuedTokenBehavior());
        }

        public static T CreateChannelWithIssuedToken<T>(this ChannelFactory<T> channelFactory, SecurityToken issuedToken)
        {
            T channel = channelFactory.CreateChannel();
            ((IContextChannel)channel).Extensions.Add(new IssuedTokenExtension(XElement.Parse(((GenericXmlSecurityToken)issuedToken).TokenXml.OuterXml)));
            return channel;
        }
    }

    internal class IssuedTokenExtension : IExtension<IContextChannel>
    {
        public IssuedTokenExtension(XElement tokenXml)
        {
            TokenXml = tokenXml;
        }

        public XElement TokenXml { get; }

        public void Attach(IContextChannel owner)
        {
        }

        public void Detach(IContextChannel owner)
        {
        }
    }

    /// <summary>
    /// Puts the token of the calling channel into a wsse:Security header of each request.
    /// </summary>
    internal class IssuedTokenBehavior : IEndpointBehavior, IClientMessageInspector
    {
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            IssuedTokenExtension extension = channel.Extensions.Find<IssuedTokenExtension>();
            if (extension != null)
                request.Headers.Add(new SecurityHeader(extension.TokenXml));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    internal class SecurityHeader : MessageHeader
    {
        private readonly XElement content;

        public SecurityHeader(XElement content)
        {
            this.content = content;
        }

        public override string Name => "Security";

        public override string Namespace => WSTrustChannel.Wsse;

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            content.WriteTo(writer);
        }
    }
}
