/*
 * Holds Empresa, Tabela and Descricao as read-write strings that start empty, with only the
 * implicit parameterless constructor. Integracao.Consultar takes the same three values as separate
 * arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D00CC0DC-E0D0-471A-9D8B-0ACF267962C1")]
    public class ConsultaParametro
    {
        private string _Empresa = string.Empty;
        private string _Tabela = string.Empty;
        private string _Descricao = string.Empty;

        public string Empresa { get => _Empresa; set => _Empresa = value; }
        public string Tabela { get => _Tabela; set => _Tabela = value; }
        public string Descricao { get => _Descricao; set => _Descricao = value; }
    }
}
