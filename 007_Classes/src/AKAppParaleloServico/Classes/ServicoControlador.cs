/*
 * Holds the service's interval and page-size settings, which Iniciar loads from application
 * settings. Each value is read through AppSettingsObter, converted to an integer and assigned
 * through its property setter. A result of 0 makes the setter keep the built-in default.
 */
using System;
using NORNERIO.Util;

namespace AKAppParaleloServico.Classes
{
    internal class ServicoControlador
    {
        public int Tempo
        {
            get { return _Tempo; }
            // Only exactly 0 is replaced with 60000, and any other value, negative ones included,
            // is stored as given.
            set
            {
                _Tempo = value;

                if (_Tempo == 0)
                {
                    _Tempo = 60000; // 60000 = 1 minuto;
                }
            }
        }
        private int _Tempo = 60000;

        public int RegistrosPorPagina
        {
            get { return _registrosPorPagina; }
            // Only exactly 0 is replaced with 10, and any other value is stored as given.
            set
            {
                _registrosPorPagina = value;

                if (_registrosPorPagina == 0)
                {
                    _registrosPorPagina = 10;
                }
            }
        }
        private int _registrosPorPagina = 10;

        public ServicoControlador()
        {
        }

        /// <summary>
        /// Inicializa informações necessárias para o processamento do serviço
        /// </summary>
        public void Iniciar()
        {
            // The conversion is given 0 as its second argument, and a result of 0 leaves Tempo at
            // 60000 and RegistrosPorPagina at 10 through their setters.
            Tempo = AKInt.Converter(AppSettingsObter("tempo"), 0);
            RegistrosPorPagina = AKInt.Converter(AppSettingsObter("registrosPorPagina"), 0);

            Logar();
        }

        /// <summary>
        /// Obtém os dados de login do arquivo de configuração
        /// </summary>
        private void Logar()
        {
            var pAKChaveFixa = AppSettingsObter("loginEmail");
            var pAKChaveDinamica = AppSettingsObter("loginSenha");
        }

        /// <summary>
        /// Obtém as configurações do arquivo de configuração
        /// </summary>
        /// <param name="pChave"></param>
        /// <returns></returns>
        private string AppSettingsObter(string pChave)
        {
            // Every setting this class reads goes through this helper, which passes an empty
            // string as the second argument.
            return AKConfigurationManager.AppSettingsStringObter(pChave, "");
        }

        public void ExecutarServico()
        {
        }
    }
}
