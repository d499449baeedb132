/*
 * Exposes the "tempo" and "registrosPorPagina" app settings as integers, passing 0 to
 * AKInt.Converter as the fallback value.
 */
using System;
using NORNERIO.Util;

namespace LaudoNetClientService
{
    class LaudoNetClientServiceConfig
    {
        public static int tempo
        {
            get { return AKInt.Converter(AKConfigurationManager.AppSettingsObter("tempo"), 0); }
        }

        public static int registrosPorPagina
        {
            get { return AKInt.Converter(AKConfigurationManager.AppSettingsObter("registrosPorPagina"), 0); }
        }
    }
}
