// Stand-in for the smart-card manager (BspConsulting.Security.SmartCards). The cards are software
// cards: files that appSettings in App.config name, read on each call; a missing file is a card
// that is not in the reader.
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using CertificatesDll.Commons.EntityManager;

namespace BspConsulting.Security.SmartCards
{
    public enum CertificatePurpose
    {
        eGovernmentUsage
    }

    public enum CertificateStoreType
    {
        SmartCard
    }

    public static class SCManager
    {
        // the file of the card that the setting names, or null when that card is not in
        internal static string CardPath(string settingKey)
        {
            var path = Path.Combine(AppContext.BaseDirectory, ConfigurationManager.AppSettings[settingKey]);
            return File.Exists(path) ? path : null;
        }

        // a PKCS#12 card (no password): its certificate with the key
        internal static X509Certificate2 LoadCard(string settingKey)
        {
            var path = CardPath(settingKey) ?? throw new RequestedOperationFailedException(settingKey + " is not in the reader");
            return X509CertificateLoader.LoadPkcs12FromFile(path, null);
        }

        public static X509Certificate2 GetHealthProfessionalCertificate(CertificatePurpose purpose, CertificateStoreType storeType)
        {
            return LoadCard("HealthProfessionalCard");
        }
    }
}
