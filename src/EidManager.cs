/*
 * Fetches patient data from the card through the crypto controller, with no presence confirmation,
 * and maps the returned XML into a response. The work runs synchronously, and its result is
 * wrapped in an already completed task.
 */
using CertificatesDll;
using CertificatesDll.Commons.EntityManager;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace OtvoreneZdravie
{
    public static class EidManager
    {
        // Reads the patient's eID card; RequestedOperationFailedException when no patient card is in.
        public static Task<DataPacientaResponse> GetPatientInformationsAsync(EhealthCryptoController ecc,
            PatientData data = PatientData.AllPersonalData)
        {
            var xml = ecc.GetPatientData(data, PresenceConfirmationLevel.NoPresenceConfirmationLevel, null);
            if (xml == null)
            {
                throw new RequestedOperationFailedException("no patient card in the reader");
            }

            var patient = XElement.Parse(xml);
            // A missing Meno, Priezvisko or DatumNarodenia element becomes an empty string, but a
            // missing JruzId leaves IdJruz null.
            return Task.FromResult(new DataPacientaResponse()
            {
                IdJruz = (string)patient.Element("JruzId"),
                Meno = (string)patient.Element("Meno") ?? "",
                Priezvisko = (string)patient.Element("Priezvisko") ?? "",
                DatumNarodenia = (string)patient.Element("DatumNarodenia") ?? ""
            });
        }
    }
}
