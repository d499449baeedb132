namespace AKServicoTarefaNegocio
{
    using System.Linq;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// Serializador e Deserializador de classes
    /// </summary>
    public class Serializador
    {
        /// <summary>
        /// Serializa uma classe
        /// </summary>
        /// <param name="objetoClasse">objeto da Classe a ser serializada</param>
        /// <returns></returns>
        public static byte[] Serializar(object objetoClasse)
        {
            using (MemoryStream objetoStream = new MemoryStream())
            {
                // Uses the runtime type, so a derived instance is written under its own contract.
                // A null objetoClasse throws NullReferenceException at GetType.
                DataContractSerializer serializador = new DataContractSerializer(objetoClasse.GetType());
                serializador.WriteObject(objetoStream, objetoClasse);
                return objetoStream.ToArray();
            }
        }

        /// <summary>
        /// Deserializador um objeto serializado
        /// </summary>
        /// <param name="objetoSerializado">Bytes do objeto seriaizado</param>
        /// <param name="objetoClasse">Objeto da classe para re hidratar o objeto serializado</param>
        /// <returns></returns>
        public static object Deserializar(byte[] objetoSerializado, object objetoClasse)
        {
            if (objetoClasse == null)
            {
                return null;
            }

            using (MemoryStream objetoStream = new MemoryStream(objetoSerializado))
            {
                // Only the type of objetoClasse is used. Its data is neither read nor filled, and
                // a new object is returned. That type must match the one that was serialized, or
                // ReadObject throws SerializationException.
                DataContractSerializer serializador = new DataContractSerializer(objetoClasse.GetType());
                objetoStream.Position = 0;
                return serializador.ReadObject(objetoStream);
            }
        }

    }

}
