/*
 * Exposes four integer settings, read from the application's appSettings on every access and
 * converted by AKInt.Converter with 0 as the second argument. ServicoControlador swaps a zero
 * tempo or registrosPorPagina for its own defaults.
 */
using NORNERIO.Util;
using System;

namespace AKAppAtualizacaoServico
{
    class AKAppAtualizacaoServicoConfig
    {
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

        public static int IdAKPerfilApp
        {
            get
            {
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("IdAKPerfilApp"), 0);
            }
        }

        public static int TempoEmMinutosParaAtualizacaoDeServicos
        {
            get
            {
                // ServicoControlador adds this many minutes to the last update time, so 0 makes
                // the application update run on every cycle.
                return AKInt.Converter(AKConfigurationManager.AppSettingsObter("TempoEmMinutosParaAtualizacaoDeServicos"), 0);
            }
        }
    }
}
