using System;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    /// <summary>
    /// Módulo que faz o login (pIdAKPerfilAppModulo).
    /// </summary>
    [ComVisible(true)]
    public enum eAKPerfilCOMTipo
    {
        Sistema = 1
    }
}
