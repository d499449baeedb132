using System;

namespace LaudoImagemServicosRegistrar.Classes
{
    /// <summary>
    /// Hora UTC e hora local desta máquina, a diferença entre elas e o fuso horário, para conferência.
    /// </summary>
    public class FusoHorarioUTC
    {
        public DateTime DataUTC { get; set; }
        public DateTime DataLocal { get; set; }
        public TimeSpan Diferenca { get; set; }
        public string Local { get; set; }
    }
}
