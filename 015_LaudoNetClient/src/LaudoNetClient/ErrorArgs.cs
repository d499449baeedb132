/*
 * Carries an exception, a method name and an identification string as event data.
 */
namespace LaudoNetClient {
    using System;

    public class ErrorArgs : EventArgs {
        public Exception Excecao;
        public string Metodo;
        public string Identificacao;
    }
}
