// Stand-in for the types of NCZI's crypto component (CertificatesDll.Commons.EntityManager) and of its
// eSID library (eHealth.Security.Esid) that the server uses.
using System;
using System.Collections.Generic;

namespace CertificatesDll.Commons.EntityManager
{
    public enum PatientData
    {
        JruzPersonId,
        AllPersonalData
    }

    public enum PresenceConfirmationLevel
    {
        NoPresenceConfirmationLevel,
        PatientPresenceConfirmationLevel,
        PisconPatientPresenceConfirmationLevel,
        PisPatientPresenceConfirmationLevel
    }

    public class RequestedOperationFailedException : Exception
    {
        public RequestedOperationFailedException(string message) : base(message)
        {
        }
    }
}

namespace eHealth.Security.Esid
{
    // the SHA-256 hashes, base64, of the messages that an eSID was made for
    public class CompositionHashCollection : List<string>
    {
    }

    public enum EsidSignatureStatus
    {
        Valid,
        Invalid
    }
}
