/*
 * Exposes the backup client's settings as static read-only properties. Each property reads its own
 * key through AKConfigurationManager.AppSettingsObter every time it is accessed, and nothing is
 * cached in this class. The bandwidth limit is parsed as a long with long.TryParse. The integer
 * settings go through AKInt.Converter with 0 as its second argument.
 */
using System;
using NORNERIO.Util;

namespace AKBackupClient
{
    public class AKBackupClientConfig
    {

        /// <summary>
        /// Retorna o máximo de uso de banda do Azure permitido.
        /// </summary>
        public static long MaximoUsoDaBandaEmBytes
        {
            get
            {
                // On failure, long.TryParse sets the out value to 0. A missing, empty or
                // non-numeric value, or one outside long range, therefore returns 0. For example,
                // "10485760" yields 10485760 and "10MB" yields 0.
                long lMaximo = 0;
                long.TryParse(NORNERIO.Util.AKConfigurationManager.AppSettingsObter("MaximoUsoDaBandaEmBytes"), out lMaximo);
                return lMaximo;
            }
        }

        public static int QuantidadeMaximaDeItensPorVez
        {
            get
            {
                // The raw text is passed to AKInt.Converter with 0 as the second argument, the
                // same pattern every int property below uses.
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("QuantidadeMaximaDeItensPorVez"), 0);
            }
        }
        public static int AKBackupClientCommandTimeout
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("AKBackupClientCommandTimeout"), 0);
            }
        }

        public static int MSThreadSleep
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("MSThreadSleep"), 0);
            }
        }

        public static int FilaTamanhoLote 
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("FilaTamanhoLote"), 0);
            }
        }

        public static int IdAKPerfilAppModulo
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("IdAKPerfilAppModulo"), 0);
            }
        }

        public static int SegundosFilaTravada
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("SegundosFilaTravada"), 0);
            }
        }

        public static int TempoValidadeTokenMinutos
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("TempoValidadeTokenMinutos"), 0);
            }
        }

        public static int VarreduraCompletaFilaQuantidadeMinima
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("VarreduraCompletaFilaQuantidadeMinima"), 0);
            }
        }

        public static int VarreduraCompletaMaximoDeInsercoesPorVez
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("VarreduraCompletaMaximoDeInsercoesPorVez"), 0);
            }
        }

        /// <summary>
        /// This reads a different key than IdAKPerfilAppModulo, so the two settings can hold
        /// distinct values.
        /// </summary>
        public static int IdAKPerfilApp
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("IdAKPerfilApp"), 0);
            }
        }
    }
}
