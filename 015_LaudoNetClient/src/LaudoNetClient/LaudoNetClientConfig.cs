/*
 * Exposes three app settings through static properties that re-read AKConfigurationManager on
 * every access, converting the two id settings with AKInt.Converter.
 */
using NORNERIO.Util;

namespace LaudoNetClient {
    class LaudoNetClientConfig {
        public static string PastaPDFOrigem => AKConfigurationManager.AppSettingsObter("PastaPDFOrigem");

        public static int IdAKPerfilAppModulo => AKInt.Converter(AKConfigurationManager.AppSettingsObter("IdAKPerfilAppModulo"), 0);
        public static int IdAKPerfilApp => AKInt.Converter(AKConfigurationManager.AppSettingsObter("IdAKPerfilApp"), 0);
    }
}
