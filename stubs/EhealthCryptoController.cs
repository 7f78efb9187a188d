// Stand-in for NCZI's eHealth crypto component (CertificatesDll): it does the work with .NET's CMS and
// XML-signature classes on the software cards that SCManager reads.
using System;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using BspConsulting.Security.SmartCards;
using CertificatesDll.Commons.EntityManager;
using eHealth.Security.Esid;
using Iam.Client;
using Iam.Common;

namespace CertificatesDll
{
    public class EhealthCryptoController
    {
        private static X509Certificate2 Card()
        {
            return SCManager.GetHealthProfessionalCertificate(CertificatePurpose.eGovernmentUsage, CertificateStoreType.SmartCard);
        }

        // the patient's eID card, or null when it is not in
        private static XElement PatientCard()
        {
            var path = SCManager.CardPath("PatientCard");
            return path == null ? null : XElement.Load(path);
        }

        public SecurityToken GetSamlTokenForHealthProfessional(string targetServiceIdentifier)
        {
            return IamClient.SignIn(targetServiceIdentifier);
        }

        public bool IsTokenRelationshipToSmartCardValid(SecurityToken token)
        {
            return SCManager.CardPath("HealthProfessionalCard") != null && token is IamAuthenticationToken iam
                && Card().Thumbprint == iam.Certificate.Thumbprint;
        }

        public string GetHealthProfessionalIdentifier()
        {
            return Card().SubjectName.EnumerateRelativeDistinguishedNames()
                .First(name => name.GetSingleElementType().Value == "2.5.4.5").GetSingleElementValue();
        }

        public string GetPatientData(PatientData data, PresenceConfirmationLevel level, string challenge)
        {
            var patient = PatientCard();
            if (patient == null)
            {
                return null;
            }

            if (data == PatientData.JruzPersonId)
            {
                patient = new XElement(patient.Name, patient.Element("JruzId"));
            }

            if (level != PresenceConfirmationLevel.NoPresenceConfirmationLevel)
            {
                patient = new XElement("PresenceConfirmation", new XElement("Level", level),
                    new XElement("Challenge", challenge), new XElement("Time", DateTime.Now.ToString("o")), patient);
            }

            return patient.ToString();
        }

        public byte[] SignByHealthProfessional(byte[] data)
        {
            var cms = new SignedCms(new ContentInfo(data));
            cms.ComputeSignature(new CmsSigner(Card()) { IncludeOption = X509IncludeOption.EndCertOnly });
            return cms.Encode();
        }

        public string SignXmlDocumentByHealthProfessional(string xml)
        {
            var card = Card();
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(xml);
            var signed = new SignedXml(document) { SigningKey = card.GetRSAPrivateKey() };
            var reference = new Reference("");
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signed.AddReference(reference);
            signed.KeyInfo.AddClause(new KeyInfoX509Data(card));
            signed.ComputeSignature();
            document.DocumentElement.AppendChild(document.ImportNode(signed.GetXml(), true));
            return document.OuterXml;
        }

        public byte[] EncryptForNzis(byte[] data)
        {
            var cms = new EnvelopedCms(new ContentInfo(data));
            cms.Encrypt(new CmsRecipient(SCManager.LoadCard("NzisCertificate")));
            return cms.Encode();
        }

        public byte[] DecryptDataForHealthProfessional(byte[] data)
        {
            var cms = new EnvelopedCms();
            cms.Decode(data);
            cms.Decrypt(new X509Certificate2Collection(Card()));
            return cms.ContentInfo.Content;
        }

        public string CreateEsid(string identifier, SecurityToken token, string eHtalkMessage)
        {
            var patient = PatientCard() ?? throw new RequestedOperationFailedException("no patient card in the reader");
            var esid = new XElement("Esid", new XElement("Identifier", identifier), patient.Element("JruzId"),
                new XElement("TokenId", token.Id), new XElement("Time", DateTime.Now.ToString("o")),
                eHtalkMessage == null ? null : new XElement("CompositionHash",
                    Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(eHtalkMessage)))));
            return Convert.ToBase64String(SignByHealthProfessional(Encoding.UTF8.GetBytes(esid.ToString())));
        }

        public void ExtractPatientIdentifierFromEsid(string base64EncodedEsid, out string patientIdentifier,
            out CompositionHashCollection compositionsHashList, out EsidSignatureStatus signatureStatus)
        {
            var cms = new SignedCms();
            cms.Decode(Convert.FromBase64String(base64EncodedEsid));
            try
            {
                cms.CheckSignature(true);
                signatureStatus = EsidSignatureStatus.Valid;
            }
            catch (CryptographicException)
            {
                signatureStatus = EsidSignatureStatus.Invalid;
            }

            var esid = XElement.Parse(Encoding.UTF8.GetString(cms.ContentInfo.Content));
            patientIdentifier = (string)esid.Element("JruzId");
            compositionsHashList = new CompositionHashCollection();
            compositionsHashList.AddRange(esid.Elements("CompositionHash").Select(hash => hash.Value));
        }
    }
}
