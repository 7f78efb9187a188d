/*
 * Exposes smart-card eHealth crypto operations (signing, encryption, decryption, ESID creation and
 * patient and professional lookups) as gRPC service methods, plus plain wrappers for callers that
 * skip gRPC. Each RPC method converts protobuf buffers to bytes or strings, calls a Safe* helper
 * that times the call and usually holds a semaphore around the single EhealthCryptoController, and
 * turns failures into RpcException with status Unknown. A SAML token is cached per instance and
 * renewed lazily under a static lock. Remembered PINs are kept per health-professional identifier,
 * and that identifier is cached for one minute.
 */
using CertificatesDll;
using CertificatesDll.Commons.EntityManager;
using Google.Protobuf;
using Grpc.Core;
using Iam.Client;
using LazyCache;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BspConsulting.Security.SmartCards;

namespace OtvoreneZdravie
{
    public class NcziCryptoImpl : OtvoreneZdravie.NcziCrypto.NcziCryptoBase
    {
        /// <summary>
        /// Static, so token reads and resets are serialized across every instance of this class,
        /// not just within one.
        /// </summary>
        private static readonly object TokenLock = new object();
        private EhealthCryptoController _ecc;
        static Logger _logger = LogManager.GetCurrentClassLogger();
        private SecurityToken _token;
        public PatientData allPatientData = PatientData.AllPersonalData;
        private X509Certificate2 _certIssuer;
        /// <summary>
        /// Each Mutex* field below is the same SemaphoreSlim instance, and it is static. All
        /// guarded controller calls therefore run one at a time process-wide, whichever operation
        /// they are. For example, a decrypt waits for a running signature to finish.
        /// </summary>
        private static readonly SemaphoreSlim MutexEsid = new SemaphoreSlim(1);
        private static readonly SemaphoreSlim MutexSignByHealthProfessional = MutexEsid;
        private static readonly SemaphoreSlim MutexExtractPatientIdentifierFromEsid = MutexEsid;
        private static readonly SemaphoreSlim MutexEncryptForNzis = MutexEsid;
        private static readonly SemaphoreSlim MutexDecryptDataForHealthProfessional = MutexEsid;
        private static readonly SemaphoreSlim MutexSignXmlDocumentByHealthProfessional = MutexEsid;
        /// <summary>
        /// Maps a health-professional identifier to that professional's remembered PIN. Written
        /// only by rememberPin and read only by getKnownPin.
        /// </summary>
        private volatile SortedDictionary<string, string> _pins = new SortedDictionary<string, string>();
        /// <summary>
        /// Per-instance cache that holds the health-professional identifier for one minute (see
        /// SafeGetHealthProfessionalIdentifier).
        /// </summary>
        private IAppCache cache = new CachingService();

        public NcziCryptoImpl()
        {
            _logger.Info("creating EhealthCryptoController instance");
            _ecc = new EhealthCryptoController();
            _logger.Info("EhealthCryptoController instance created");
        }

        private EhealthCryptoController ecc
        {
            get { return _ecc; }
        }

        /// <summary>
        /// Looks up the remembered PIN, resolving the identifier from the card when none is given.
        /// Returns "!" if resolving the identifier throws, and null if there is no identifier or no
        /// PIN stored for it.
        /// </summary>
        public string getKnownPin(string IdZdravotnehoPracovnika = null)
        {
            if (IdZdravotnehoPracovnika == null)
            {
                try
                {
                    IdZdravotnehoPracovnika = SafeGetHealthProfessionalIdentifier();
                }
                catch (Exception)
                {
                    return "!";
                }
            }

            if (IdZdravotnehoPracovnika == null)
            {
                return null;
            }

            if (!_pins.TryGetValue(IdZdravotnehoPracovnika, out var result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Stores a PIN for the given or card-derived identifier, or removes that entry when the
        /// PIN is null or empty. If resolving the identifier throws, nothing is stored.
        /// </summary>
        public void rememberPin(string pin, string IdZdravotnehoPracovnika = null)
        {
            if (IdZdravotnehoPracovnika == null)
            {
                try
                {
                    IdZdravotnehoPracovnika = SafeGetHealthProfessionalIdentifier();
                }
                catch (Exception)
                {
                    return;
                }
            }

            if (pin == null || pin.Length == 0)
            {
                _pins.Remove(IdZdravotnehoPracovnika);
            }
            else
            {
                _pins[IdZdravotnehoPracovnika] = pin;
            }
        }

        /// <summary>
        /// Returns null until the token getter has fetched a token at least once. It is refreshed
        /// only when that getter obtains a new token.
        /// </summary>
        public X509Certificate2 CertIssuer()
        {
            return _certIssuer;
        }

        /// <summary>
        /// Returns a cached token, renewing it first when it is about to expire or no longer
        /// matches the inserted card. The whole check-and-renew runs under TokenLock, so concurrent
        /// callers wait rather than request several tokens.
        /// </summary>
        public SecurityToken token
        {
            get
            {
                lock (TokenLock)
                {
                    if (_token != null)
                    {
                        using (new PerfTimeLogger("TokenValidation", MetricsRegistry.Ecc.Performance))
                        {
                            // Renewal margin is five minutes. With ValidTo at 10:03 UTC and the
                            // clock at 10:00 UTC the difference is 3 minutes, so the token is
                            // dropped and fetched again.
                            if ((_token.ValidTo.ToUniversalTime() - DateTime.UtcNow).TotalMinutes < 5)
                            {
                                _logger.Debug("token expires and so will be renewed");
                                _token = null;
                            }
                            else if (!_ecc.IsTokenRelationshipToSmartCardValid(_token))
                            {
                                _logger.Debug("that card was changed and token will be renewed");
                                _token = null;
                            }
                        }
                    }

                    if (_token == null)
                    {
                        _logger.Info("requesting new token with GetSamlTokenForHealthProfessional");
                        using (new PerfTimeLogger("GetSamlTokenForHealthProfessional", MetricsRegistry.Ecc.Performance))
                        {
                            _token = _ecc.GetSamlTokenForHealthProfessional(ConfigurationManager.AppSettings["TargetServiceIdentifier"]);
                            // The issuer certificate is read from the smart card only alongside a
                            // new token, which keeps it in step with the card the token was issued
                            // for.
                            _certIssuer = SCManager.GetHealthProfessionalCertificate(CertificatePurpose.eGovernmentUsage, CertificateStoreType.SmartCard);
                            _logger.Debug(_certIssuer);
                        }
                    }

                    return _token;
                }
            }
        }

        public override async Task<EsidResponse> CreateEsid(EsidRequest request, ServerCallContext context)
        {
            var esid = "error";
            try
            {
                _logger.Debug("call CreateEsid for {0}", request.IdZdravotnehoPracovnika);
                // Reading the token property may block while a new token is obtained, before the
                // ESID semaphore is even requested.
                esid = await SafeCreateEsid(request.IdZdravotnehoPracovnika, token);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }

            return new EsidResponse() {Esid = esid};
        }

        public override Task<IdZdravotnehoPracovnikaResponse> GetHealthProfessionalIdentifier(Empty request,
            ServerCallContext context)
        {
            var identifier = "";
            try
            {
                // SafeGetHealthProfessionalIdentifier catches its own errors and returns null, so
                // this catch sees only exceptions raised outside that call.
                identifier = SafeGetHealthProfessionalIdentifier();
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }

            return Task.FromResult(new IdZdravotnehoPracovnikaResponse() {IdZdravotnehoPracovnika = identifier});
        }

        public override Task<DataPacientaResponse> GetPatientData(Empty request,
            ServerCallContext context)
        {
            // Passed straight through: unlike the other RPC methods, errors here are not logged or
            // wrapped into RpcException.
            return EidManager.GetPatientInformationsAsync(ecc);
        }

        public override Task<IdPacientaResponse> GetPatientIdentifier(Empty request,
            ServerCallContext context)
        {
            Task<DataPacientaResponse> task;
            try
            {
                using (new PerfTimeLogger("GetPatientIdentifier", MetricsRegistry.Ecc.Performance))
                {
                    // Requests only the JRUZ person id and blocks the calling thread until the
                    // lookup finishes.
                    task = EidManager.GetPatientInformationsAsync(ecc, PatientData.JruzPersonId);
                    task.Wait();
                }
            }
            catch (RequestedOperationFailedException ce)
            {
                _logger.Error(ce);
                throw new RpcException(new Status(StatusCode.Unknown, ce.Message));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw new RpcException(new Status(StatusCode.Unknown, ex.Message));
            }

            return Task.FromResult(new IdPacientaResponse() {IdPacienta = task.Result.IdJruz});
        }

        public override Task<GetPatientPresenceConfirmationResponse> GetPatientPresenceConfirmation(
            GetPatientPresenceConfirmationRequest request, ServerCallContext context)
        {
            try
            {
                string confirmation;
                // Picks the confirmation level. With RequirePin and a non-empty challenge, the
                // challenge is passed with the patient presence level. With RequirePin and no
                // challenge, the Piscon level is used. Without RequirePin, the Pis level is used
                // and any challenge is ignored.
                if (request.RequirePin && request.Chalenge != null && request.Chalenge.Length>0)
                {
                    confirmation =
                        _ecc.GetPatientData(allPatientData,
                            PresenceConfirmationLevel.PatientPresenceConfirmationLevel, request.Chalenge);
                }
                else
                {
                    confirmation =
                        _ecc.GetPatientData(allPatientData,
                            request.RequirePin
                                ? PresenceConfirmationLevel.PisconPatientPresenceConfirmationLevel
                                : PresenceConfirmationLevel.PisPatientPresenceConfirmationLevel, null);
                }

                // A null confirmation from the controller is reported as IsPresent false with an
                // empty XML string, so the response field is never null.
                return Task.FromResult(new GetPatientPresenceConfirmationResponse()
                {
                    IsPresent = confirmation != null,
                    XmlConfirmation = confirmation ?? ""
                });
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }
        }

        public override Task<Document> DecryptDataForHealthProfessional(Document request, ServerCallContext context)
        {
            try
            {
                // The helper already converts failures to RpcException, so this catch logs the
                // error and wraps it again with the same message.
                var decrypted = SafeDecryptDataForHealthProfessional(request.Buffer.ToByteArray());
                return Task.FromResult(new Document() {Buffer = ByteString.CopyFrom(decrypted)});
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }
        }

        public override async Task<Empty> AskForPinNow(Empty request,
            ServerCallContext context)
        {
            try
            {
                // Signs a fixed "test" payload and discards the signature. The RPC succeeds or
                // fails exactly as that signing call does, and it goes through the shared
                // semaphore like any other signature.
                await SafeSignByHealthProfessional(Encoding.Default.GetBytes("test"));
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }

            return new Empty();
        }

        public override async Task<Document> SignByHealthProfessional(Document request,
            ServerCallContext context)
        {
            try
            {
                var signed = await SafeSignByHealthProfessional(request.Buffer.ToByteArray());
                return new Document() {Buffer = ByteString.CopyFrom(signed)};
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }
        }

        /// <summary>
        /// Synchronous counterpart of the other Safe* helpers. It blocks the thread on the shared
        /// semaphore instead of awaiting it, and lets controller exceptions propagate after the
        /// release.
        /// </summary>
        public string SafeSignXmlDocumentByHealthProfessional(string xml)
        {
            try
            {
                MutexSignXmlDocumentByHealthProfessional.Wait();
                using (new PerfTimeLogger("SignXmlDocumentByHealthProfessional",
                           MetricsRegistry.Ecc.Performance))
                {
                    return _ecc.SignXmlDocumentByHealthProfessional(xml);
                }
            }
            finally
            {
                MutexSignXmlDocumentByHealthProfessional.Release();
            }
        }

        public override Task<Document> SignXmlDocumentByHealthProfessional(SignDocument request,
            ServerCallContext context)
        {
            try
            {
                // The incoming document is decoded as UTF-8 text, and the signed XML is encoded
                // back as UTF-8 on return.
                var xml = request.Doc.Buffer.ToStringUtf8();
                string signed;
                // This timer also covers the semaphore wait, while the inner one in
                // SafeSignXmlDocumentByHealthProfessional measures the same span under the same
                // name.
                using (new PerfTimeLogger("SignXmlDocumentByHealthProfessional", MetricsRegistry.Ecc.Performance))
                {
                    signed = SafeSignXmlDocumentByHealthProfessional(xml);
                }

                return Task.FromResult(new Document {Buffer = ByteString.CopyFromUtf8(signed)});
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }
        }

        public override Task<Document> EncryptForNzis(Document request,
            ServerCallContext context)
        {
            byte[] encrypted = null;
            try
            {
                // Unlike the other RPC methods, an encryption failure is logged at Info and not
                // rethrown, so encrypted stays null here.
                encrypted = SafeEncryptForNzis(request.Buffer.ToByteArray());
            }
            catch (Exception e)
            {
                _logger.Info(e);
            }

            return Task.FromResult(new Document() {Buffer = ByteString.CopyFrom(encrypted)});
        }

        public override Task<MessageIdResponse> generateMessageId(Empty request, ServerCallContext context)
        {
            // Stateless: the "D" format yields 32 hex digits in five hyphen-separated groups, 36
            // characters in all.
            return Task.FromResult(new MessageIdResponse()
            {
                Id = Guid.NewGuid().ToString("D")
            });
        }

        /// <summary>
        /// Clears the cached token under the same lock as the token getter. Only when ObtainNew is
        /// set does it fetch a replacement at once. If that fetch fails the error is logged and the
        /// token stays null, so the next token read tries again. _certIssuer is left as it was.
        /// </summary>
        public override Task<Empty> DevResetToken(DevResetTokenRequest request, ServerCallContext context)
        {
            lock (TokenLock)
            {
                _logger.Warn("forgetting security token");
                _token = null;

                try
                {
                    if (request.ObtainNew)
                    {
                        _logger.Warn("obtaining new security token, because requested");
                        _token = _ecc.GetSamlTokenForHealthProfessional(ConfigurationManager.AppSettings
                            ["TargetServiceIdentifier"]);
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                }
            }
            return Task.FromResult(new Empty());
        }

        #region prelievacie obalky pre beh bez grpc bez konverzii a overeni

        /// <summary>
        /// Non-gRPC variant that returns null instead of throwing when encryption fails.
        /// </summary>
        public byte[] EncryptForNzis(byte[] data)
        {
            byte[] encrypted = null;
            try
            {
                using (new PerfTimeLogger("EncryptForNzis", MetricsRegistry.Ecc.Performance))
                {
                    encrypted = SafeEncryptForNzis(data);
                }
            }
            catch (Exception e)
            {
                _logger.Info(e);
            }

            return encrypted;
        }

        /// <summary>
        /// Same lookup as the GetPatientIdentifier RPC but returns the identifier string. Failures
        /// still surface as RpcException.
        /// </summary>
        public string GetPatientIdentifier()
        {
            Task<DataPacientaResponse> task;
            try
            {
                using (new PerfTimeLogger("GetPatientIdentifier", MetricsRegistry.Ecc.Performance))
                {
                    task = EidManager.GetPatientInformationsAsync(ecc, PatientData.JruzPersonId);
                    task.Wait();
                }
            }
            catch (RequestedOperationFailedException ce)
            {
                _logger.Error(ce);
                throw new RpcException(new Status(StatusCode.Unknown, ce.Message));
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw new RpcException(new Status(StatusCode.Unknown, ex.Message));
            }

            return task.Result.IdJruz;
        }

        /// <summary>
        /// Always supplies a non-empty challenge. With RequirePin true this selects the
        /// challenge-based level; with false the challenge is ignored. It blocks on the task result
        /// and returns an empty string when no confirmation was produced.
        /// </summary>
        public string GetPatientPresenceConfirmation(bool RequirePin)
        {
            return GetPatientPresenceConfirmation(new GetPatientPresenceConfirmationRequest(){RequirePin = RequirePin, Chalenge = "Zadajte PIN"}, null).Result
                .XmlConfirmation;
        }

        #endregion

        /// <summary>
        /// Waits asynchronously on the shared semaphore, so callers do not block a thread while
        /// another card operation runs. The token is supplied by the caller rather than read from
        /// the token property, and eHtalkMessage is passed through unchanged, null by default.
        /// </summary>
        public async Task<string> SafeCreateEsid(string identifier, SecurityToken token, string eHtalkMessage = null)
        {
            try
            {
                await MutexEsid.WaitAsync();
                using (new PerfTimeLogger("CreateEsid", MetricsRegistry.Ecc.Performance))
                {
                    return _ecc.CreateEsid(identifier, token, eHtalkMessage);
                }
            }
            finally
            {
                MutexEsid.Release();
            }
        }

        /// <summary>
        /// Private async signer used by both the SignByHealthProfessional and AskForPinNow RPCs.
        /// Exceptions propagate after the semaphore is released.
        /// </summary>
        private async Task<byte[]> SafeSignByHealthProfessional(byte[] data)
        {
            try
            {
                await MutexSignByHealthProfessional.WaitAsync();
                using (new PerfTimeLogger("SignByHealthProfessional", MetricsRegistry.Ecc.Performance))
                {
                    return _ecc.SignByHealthProfessional(data);
                }
            }
            finally
            {
                MutexSignByHealthProfessional.Release();
            }
        }

        /// <summary>
        /// Caches the identifier under one fixed key with a one-minute expiry, so repeated calls
        /// within a minute reach the card once. It takes no semaphore. Any failure is logged and
        /// reported as null, never thrown.
        /// </summary>
        public string SafeGetHealthProfessionalIdentifier()
        {
            try
            {
                using (new PerfTimeLogger("GetHealthProfessionalIdentifier", MetricsRegistry.Ecc.Performance))
                    return cache.GetOrAdd("GetHealthProfessionalIdentifier", () =>
                    {
                        return _ecc.GetHealthProfessionalIdentifier();
                    }, TimeSpan.FromMinutes(1));
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return null;
        }

        /// <summary>
        /// The only Safe* helper that converts a failure itself into RpcException (status Unknown,
        /// original message) before the semaphore is released.
        /// </summary>
        public byte[] SafeDecryptDataForHealthProfessional(byte[] data)
        {
            try
            {
                MutexDecryptDataForHealthProfessional.Wait();
                using (new PerfTimeLogger("DecryptDataForHealthProfessional", MetricsRegistry.Ecc.Performance))
                {
                    return ecc.DecryptDataForHealthProfessional(data);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new RpcException(new Status(StatusCode.Unknown, e.Message));
            }
            finally
            {
                MutexDecryptDataForHealthProfessional.Release();
            }
        }

        /// <summary>
        /// No catch here: controller exceptions propagate to the caller, and both EncryptForNzis
        /// overloads catch and log them.
        /// </summary>
        public byte[] SafeEncryptForNzis(byte[] data)
        {
            try
            {
                MutexEncryptForNzis.Wait();
                using (new PerfTimeLogger("EncryptForNzis", MetricsRegistry.Ecc.Performance))
                {
                    return _ecc.EncryptForNzis(data);
                }
            }
            finally
            {
                MutexEncryptForNzis.Release();
            }
        }

        /// <summary>
        /// Holds the shared semaphore while the controller fills in all three out values from the
        /// base64 ESID. No exception handling is added here.
        /// </summary>
        public void SafeExtractPatientIdentifierFromEsid(string base64EncodedEsid,
            out string patientIdentifier,
            out eHealth.Security.Esid.CompositionHashCollection compositionsHashList,
            out eHealth.Security.Esid.EsidSignatureStatus signatureStatus)
        {
            try
            {
                MutexExtractPatientIdentifierFromEsid.Wait();
                using (new PerfTimeLogger("ExtractPatientIdentifierFromEsid", MetricsRegistry.Ecc.Performance))
                {
                    _ecc.ExtractPatientIdentifierFromEsid(base64EncodedEsid, out patientIdentifier,
                        out compositionsHashList, out signatureStatus);
                }
            }
            finally
            {
                MutexExtractPatientIdentifierFromEsid.Release();
            }
        }

        /// <summary>
        /// Unlike the other Safe* helpers, it only adds timing and takes no semaphore. The
        /// confirmation level defaults to no presence confirmation and the challenge defaults to
        /// null.
        /// </summary>
        public string SafeGetPatientData(PatientData personData,
            PresenceConfirmationLevel confirmationLevel = PresenceConfirmationLevel.NoPresenceConfirmationLevel,
            string challenge = null)
        {
            using (new PerfTimeLogger("GetPatientData", MetricsRegistry.Ecc.Performance))
            {
                return _ecc.GetPatientData(personData, confirmationLevel, challenge);
            }
        }
    }
}
