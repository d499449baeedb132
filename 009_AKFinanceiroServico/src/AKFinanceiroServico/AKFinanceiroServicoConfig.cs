/*
 * Exposes four integer app settings, each read through AKConfigurationManager.AppSettingsObter and
 * converted by AKInt.Converter with 0 as its second argument. Nothing is cached here, so every
 * property access does the lookup again, and ServicoControlador reads all four.
 */
using NORNERIO.Util;

namespace AKFinanceiroServico
{
    class AKFinanceiroServicoConfig
    {
        public static int IdAKPerfilApp
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("IdAKPerfilApp"), 0);
            }
        }

        /// <summary>
        /// Used as minutes in a TimeSpan, so 0 makes Iniciar log in again on every call.
        /// </summary>
        public static int ForcarLoginAposNMinutos
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("forcarLoginAposNMinutos"), 0);
            }
        }

        //Tempo para executar a tarefa
        public static int tempo
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("tempo"), 0);
            }
        }

        public static int registrosPorPagina
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("registrosPorPagina"), 0);
            }
        }
    }
}
