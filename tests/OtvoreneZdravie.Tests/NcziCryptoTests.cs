/*
 * Runs the NcziCrypto gRPC service end to end. Each test instance hosts an NcziCryptoImpl on a
 * loopback port and calls it through the generated client, while some tests reach into _impl
 * directly for its token, PIN and eSID helpers. Card files named in appSettings are read straight
 * from disk so that results can be checked with .NET's CMS and XML-signature classes. WithCard
 * swaps or deletes such a file for the length of one action, to test the missing-card and
 * changed-card paths. Failures on the server side are expected to reach the client as
 * RpcException.
 */
using eHealth.Security.Esid;
using Google.Protobuf;
using Grpc.Core;
using Iam.Common;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace OtvoreneZdravie.Tests
{
    // A server a test, made as Program makes it. The tests of a class run one after another,
    // so those that pull or swap a card don't meet those that read it.
    public class NcziCryptoTests : IDisposable
    {
        /// <summary>
        /// The patient identifier the tests expect from the configured patient card, so it must
        /// match what that card file holds.
        /// </summary>
        private const string JruzId = "1000123456";
        /// <summary>
        /// Non-ASCII text, so the byte comparisons also cover multi-byte UTF-8 content.
        /// </summary>
        private static readonly byte[] Data = Encoding.UTF8.GetBytes("správa pre NZIS");
        /// <summary>
        /// Kept as a field so tests can inspect the state (token, PIN) of the same instance that
        /// the server is bound to.
        /// </summary>
        private readonly NcziCryptoImpl _impl = new NcziCryptoImpl();
        private readonly Server _server;
        private readonly Channel _channel;
        private readonly NcziCrypto.NcziCryptoClient _client;

        public NcziCryptoTests()
        {
            // Port 0 lets the OS pick a free port, and only one port is added, so Single below
            // cannot fail.
            _server = new Server
            {
                Services = {NcziCrypto.BindService(_impl)},
                Ports = {new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure)}
            };
            _server.Start();
            // BoundPort holds the real port only once the server has started, hence Start first.
            _channel = new Channel("127.0.0.1", _server.Ports.Single().BoundPort, ChannelCredentials.Insecure);
            _client = new NcziCrypto.NcziCryptoClient(_channel);
        }

        public void Dispose()
        {
            // Blocks until the channel and the server have stopped, so no call of this test
            // outlives its instance.
            _channel.ShutdownAsync().Wait();
            _server.ShutdownAsync().Wait();
        }

        private static string CardPath(string settingKey)
        {
            // Builds the path as SCManager.CardPath does but without its File.Exists check, so
            // WithCard still gets the path after the file is deleted and can write the card back.
            return Path.Combine(AppContext.BaseDirectory, ConfigurationManager.AppSettings[settingKey]);
        }

        private static X509Certificate2 Card(string settingKey)
        {
            // A null password matches the cards, which are PKCS#12 files without one; the result
            // carries the private key.
            return X509CertificateLoader.LoadPkcs12FromFile(CardPath(settingKey), null);
        }

        // runs the action with the card swapped for another, or pulled when card is null, then puts it back
        private static void WithCard(string settingKey, byte[] card, Action action)
        {
            var path = CardPath(settingKey);
            // Read before anything changes, so a missing card file fails here and leaves the disk
            // untouched.
            var original = File.ReadAllBytes(path);
            try
            {
                if (card == null)
                    File.Delete(path);
                else
                    File.WriteAllBytes(path, card);
                action();
            }
            finally
            {
                // Runs even when the action's assertion throws, and recreates a deleted file, so
                // later tests see the original card.
                File.WriteAllBytes(path, original);
            }
        }

        private static Document Doc(byte[] buffer)
        {
            return new Document {Buffer = ByteString.CopyFrom(buffer)};
        }

        [Fact]
        public void CreateEsidNamesThePatientOfTheCard()
        {
            // The eSID is decoded with the implementation's own helper on _impl rather than over
            // gRPC.
            var esid = _client.CreateEsid(new EsidRequest {IdZdravotnehoPracovnika = "A12345678"}).Esid;
            _impl.SafeExtractPatientIdentifierFromEsid(esid, out var patient, out _, out var status);
            Assert.Equal(JruzId, patient);
            Assert.Equal(EsidSignatureStatus.Valid, status);
            // The request is empty here, so the expected RpcException comes from the pulled
            // patient card.
            WithCard("PatientCard", null, () => Assert.Throws<RpcException>(() => _client.CreateEsid(new EsidRequest())));
        }

        [Fact]
        public void GetHealthProfessionalIdentifierReadsTheCard()
        {
            Assert.Equal("A12345678", _client.GetHealthProfessionalIdentifier(new Empty()).IdZdravotnehoPracovnika);
        }

        [Fact]
        public void GetPatientDataReadsTheEidCard()
        {
            var patient = _client.GetPatientData(new Empty());
            // Comparing arrays makes one assertion report all four fields at once.
            Assert.Equal(new[] {JruzId, "Jana", "Nováková", "1985-03-12"},
                new[] {patient.IdJruz, patient.Meno, patient.Priezvisko, patient.DatumNarodenia});
        }

        [Fact]
        public void GetPatientIdentifierNeedsThePatientCard()
        {
            Assert.Equal(JruzId, _client.GetPatientIdentifier(new Empty()).IdPacienta);
            // Without the patient card, the identifier call must fail rather than return an empty
            // value.
            WithCard("PatientCard", null, () => Assert.Throws<RpcException>(() => _client.GetPatientIdentifier(new Empty())));
        }

        [Theory]
        [InlineData(false, "", "PisPatientPresenceConfirmationLevel")]
        [InlineData(true, "", "PisconPatientPresenceConfirmationLevel")]
        [InlineData(true, "Zadajte PIN", "PatientPresenceConfirmationLevel")]
        public void GetPatientPresenceConfirmationNamesTheLevel(bool requirePin, string chalenge, string level)
        {
            // The rows expect false with no challenge to give the Pis level, true with no
            // challenge the Piscon level, and true with a challenge the plain patient level.
            var request = new GetPatientPresenceConfirmationRequest {RequirePin = requirePin, Chalenge = chalenge};
            var confirmation = _client.GetPatientPresenceConfirmation(request);
            Assert.True(confirmation.IsPresent);
            // Matching the name between > and < checks it is the whole text of an element.
            Assert.Contains(">" + level + "<", confirmation.XmlConfirmation);
            // The challenge must come back in the Challenge element, even when it is empty.
            Assert.Equal(chalenge, XElement.Parse(confirmation.XmlConfirmation).Element("Challenge").Value);
            // Unlike the other patient-card calls, a missing card gives IsPresent false here
            // instead of an RpcException.
            WithCard("PatientCard", null, () => Assert.False(_client.GetPatientPresenceConfirmation(request).IsPresent));
        }

        [Fact]
        public void EncryptForNzisOpensWithTheNzisKey()
        {
            var cms = new EnvelopedCms();
            cms.Decode(_client.EncryptForNzis(Doc(Data)).Buffer.ToByteArray());
            // Only the NZIS key can open the envelope, which proves the data was encrypted for
            // that certificate.
            cms.Decrypt(new X509Certificate2Collection(Card("NzisCertificate")));
            Assert.Equal(Data, cms.ContentInfo.Content);
        }

        [Fact]
        public void DecryptDataForHealthProfessionalOpensWhatWasSentToTheCard()
        {
            var cms = new EnvelopedCms(new ContentInfo(Data));
            cms.Encrypt(new CmsRecipient(Card("HealthProfessionalCard")));
            Assert.Equal(Data, _client.DecryptDataForHealthProfessional(Doc(cms.Encode())).Buffer.ToByteArray());
            // Raw bytes are not a CMS envelope, so decoding must fail and surface as an
            // RpcException.
            Assert.Throws<RpcException>(() => _client.DecryptDataForHealthProfessional(Doc(Data)));
        }

        [Fact]
        public void SignByHealthProfessionalSignsWithTheCard()
        {
            var cms = new SignedCms();
            cms.Decode(_client.SignByHealthProfessional(Doc(Data)).Buffer.ToByteArray());
            // true checks only the signature, without building a certificate chain for the card.
            cms.CheckSignature(true);
            Assert.Equal(Data, cms.ContentInfo.Content);
            // Confirms that the signature was made with the professional card and no other
            // certificate.
            Assert.Equal(Card("HealthProfessionalCard").Thumbprint, cms.SignerInfos[0].Certificate.Thumbprint);
        }

        [Fact]
        public void SignXmlDocumentByHealthProfessionalSignsTheDocument()
        {
            Func<string, Document> sign = xml => _client.SignXmlDocumentByHealthProfessional(
                new SignDocument {Doc = new Document {Buffer = ByteString.CopyFromUtf8(xml)}});
            // a failed signing lets the next one through
            Assert.Throws<RpcException>(() => sign("no xml"));
            // PreserveWhitespace keeps the text exactly as it was signed, since whitespace changes
            // would alter the digest.
            var document = new XmlDocument {PreserveWhitespace = true};
            document.LoadXml(sign("<recept><liek>Paralen</liek></recept>").Buffer.ToStringUtf8());
            Func<bool> check = () =>
            {
                var signed = new SignedXml(document);
                // Finds the Signature element in the XML-DSig namespace; the document holds just
                // one.
                signed.LoadXml((XmlElement)document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
                return signed.CheckSignature();
            };
            Assert.True(check());
            // FirstChild is the liek element, the signature following it, so changing its text
            // after signing must make the check fail.
            document.DocumentElement.FirstChild.InnerText = "Ibalgin";
            Assert.False(check());
        }

        [Fact]
        public void AskForPinNowNeedsTheProfessionalCard()
        {
            _client.AskForPinNow(new Empty());
            // Without the professional card, the PIN prompt must fail.
            WithCard("HealthProfessionalCard", null, () => Assert.Throws<RpcException>(() => _client.AskForPinNow(new Empty())));
        }

        [Fact]
        public void GenerateMessageIdGivesNewGuids()
        {
            // Guid.Parse also asserts that each id is in GUID format.
            var first = Guid.Parse(_client.generateMessageId(new Empty()).Id);
            Assert.NotEqual(first, Guid.Parse(_client.generateMessageId(new Empty()).Id));
        }

        [Fact]
        public void DevResetTokenObtainsANewToken()
        {
            var before = _impl.token.Id;
            _client.DevResetToken(new DevResetTokenRequest {ObtainNew = true});
            // Asking for a new token must replace the token held on _impl.
            Assert.NotEqual(before, _impl.token.Id);
        }

        [Fact]
        public void TokenIsRenewedForASwappedCard()
        {
            var before = _impl.token.Id;
            using var key = RSA.Create(2048);
            // A second professional with another serial number, self-signed for one day, with its
            // key exported in PKCS#12 without a password so Card-style loading reads it.
            var other = new CertificateRequest("CN=MUDr. Eva Druha, SERIALNUMBER=B87654321", key, HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1).CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(1));
            WithCard("HealthProfessionalCard", other.Export(X509ContentType.Pkcs12), () =>
            {
                _client.CreateEsid(new EsidRequest {IdZdravotnehoPracovnika = "B87654321"});
                // After the card file changes, the next call must bring a new token and a
                // certificate with the new thumbprint.
                Assert.NotEqual(before, _impl.token.Id);
                Assert.Equal(other.Thumbprint, _impl.CertIssuer().Thumbprint);
            });
        }

        // an IAM token for the card with an hour and two minutes left, its ValidTo in UTC
        private class TokenForAnHourAndTwoMinutes : IamAuthenticationToken
        {
            public TokenForAnHourAndTwoMinutes(X509Certificate2 card) : base(card, "test") { }
            /// <summary>
            /// The override returns its own value, 62 minutes from creation in UTC, whatever the
            /// base constructor sets.
            /// </summary>
            public override DateTime ValidTo { get; } = DateTime.UtcNow.AddMinutes(62);
        }

        [Fact]
        public void TokenIsKeptUntilItNearsItsEnd()
        {
            // on a PC in Slovakia, an hour or two ahead of UTC
            var zone = Environment.GetEnvironmentVariable("TZ");
            // With the zone at UTC+1, reading this UTC ValidTo against local time would leave 2
            // minutes instead of 62, so the token would look nearly expired.
            Environment.SetEnvironmentVariable("TZ", "Europe/Bratislava");
            // Makes TimeZoneInfo.Local read TZ again instead of using the cached zone.
            TimeZoneInfo.ClearCachedData();
            try
            {
                var token = new TokenForAnHourAndTwoMinutes(Card("HealthProfessionalCard"));
                // Plants the token in the private _token field, so the field name must stay in
                // step with NcziCryptoImpl.
                typeof(NcziCryptoImpl).GetField("_token", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_impl, token);
                // Same requires the getter to return the planted token itself and not a renewed
                // one.
                Assert.Same(token, _impl.token);
            }
            finally
            {
                // Setting null removes the variable when it was not set before.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void PinIsRememberedForTheProfessional()
        {
            _impl.rememberPin("1234");
            Assert.Equal("1234", _impl.getKnownPin());
            // An empty PIN clears the remembered one, so getKnownPin gives null rather than "".
            _impl.rememberPin("");
            Assert.Null(_impl.getKnownPin());
        }

        [Fact]
        public void DiagMessagesMatchTheirDescriptor()
        {
            var state = new StateResponse {ConnectionParams = "127.0.0.1:50051", Online = true, Esb = true};
            // A round trip through bytes must give an equal message.
            Assert.Equal(state, StateResponse.Parser.ParseFrom(state.ToByteArray()));
            // None and Boolean here are the diagnostic proto messages, not the System types.
            var types = new[] {VersionResponse.Descriptor, StateResponse.Descriptor, None.Descriptor, Boolean.Descriptor};
            // The order must match the order in which the descriptor file declares its messages.
            Assert.Equal(NcziDiagReflection.Descriptor.MessageTypes, types);
            Assert.Equal(new[] {"VersionResponse", "StateResponse", "None", "Boolean"}, types.Select(type => type.Name));
        }
    }
}
