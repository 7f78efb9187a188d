// Stand-in for the IAM sign-in service (Iam.Common, Iam.Client): it issues a token for the
// professional card that is in the reader, valid from now for one hour (in UTC, as a token keeps its times).
using System;
using System.Collections.ObjectModel;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;

namespace Iam.Common
{
    public class IamAuthenticationToken : SecurityToken
    {
        public IamAuthenticationToken(X509Certificate2 certificate, string targetService)
        {
            Certificate = certificate;
            TargetService = targetService;
            ValidTo = ValidFrom.AddHours(1);
        }

        public X509Certificate2 Certificate { get; }
        public string TargetService { get; }
        public override string Id { get; } = Guid.NewGuid().ToString("D");
        public override DateTime ValidFrom { get; } = DateTime.UtcNow;
        public override DateTime ValidTo { get; }
        public override ReadOnlyCollection<SecurityKey> SecurityKeys { get; } = new ReadOnlyCollection<SecurityKey>(new SecurityKey[0]);
    }
}

namespace Iam.Client
{
    using BspConsulting.Security.SmartCards;
    using Iam.Common;

    public static class IamClient
    {
        public static IamAuthenticationToken SignIn(string targetService)
        {
            return new IamAuthenticationToken(SCManager.GetHealthProfessionalCertificate(CertificatePurpose.eGovernmentUsage, CertificateStoreType.SmartCard), targetService);
        }
    }
}
