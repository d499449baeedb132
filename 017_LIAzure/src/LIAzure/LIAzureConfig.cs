using NORNERIO.Util;
using System;

namespace LIAzure
{
    internal class LIAzureConfig
    {
        /// <summary>
        /// Tempo que foi criado e válido o token do blob
        /// </summary>
        public static int TempoValidadeTokenMinutos
        {
            // The app setting is re-read on every access rather than cached here.
            get { return AKInt.Converter(AKConfigurationManager.AppSettingsObter("TempoValidadeTokenMinutos"), 0); }
        }
    }
}
