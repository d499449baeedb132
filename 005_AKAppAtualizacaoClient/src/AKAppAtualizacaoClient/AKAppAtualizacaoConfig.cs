/*
 * Exposes three integer settings, each read from the application settings under its own key and
 * passed to NORNERIO.Util.AKInt.Converter with a second argument of 0 or 5.
 */
using System;

namespace AKAppAtualizacaoClient
{
    public class AKAppAtualizacaoConfig
    {
        /// <summary>
        /// Nothing is cached here, so every get calls AppSettingsObter and Converter again.
        /// </summary>
        public static Int32 IdAKPerfilAppModulo
        {
            get
            {
                return NORNERIO.Util.AKInt.Converter(NORNERIO.Util.AKConfigurationManager.AppSettingsObter("IdAKPerfilAppModulo"), 0);
            }
        }

        public static Int32 IdAKPerfilApp
        {
            get
            {
                return NORNERIO.Util.AKInt.Converter(NORNERIO.Util.AKConfigurationManager.AppSettingsObter("IdAKPerfilApp"), 0);
            }
        }

        public static Int32 MaxAKPerfilAppErros
        {
            get
            {
                // Passes 5 as the second argument, where the other two settings pass 0.
                return NORNERIO.Util.AKInt.Converter(NORNERIO.Util.AKConfigurationManager.AppSettingsObter("MaxAKPerfilAppErros"), 5);
            }
        }
    }
}
