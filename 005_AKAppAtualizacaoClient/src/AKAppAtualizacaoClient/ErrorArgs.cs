/*
 * Event data holding an exception plus two descriptive strings.
 */
using System;

namespace AKAppAtualizacaoClient 
{
    public class ErrorArgs : EventArgs
    {
        /// <summary>
        /// Public fields, null unless the sender assigns them.
        /// </summary>
        public Exception Excecao;
        public String Metodo;
        public String Identificacao;
    }
}
