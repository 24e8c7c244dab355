using Elroro.Kps.Sample.Net.Utilities;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;

namespace Elroro.Kps.Sample.Net.WCF
{
}
