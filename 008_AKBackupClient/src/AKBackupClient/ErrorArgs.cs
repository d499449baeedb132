/*
 * Event data holding a caught exception, a method name and an identifying string.
 */
using System;

namespace AKBackupClient
{
    public class ErrorArgs : EventArgs 
    {
        public Exception Excecao;
        public string Metodo;
        public string Identificacao;
    }
}
