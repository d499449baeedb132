/*
 * Collection of AKPerfilAppErro items built from an XML node list, one item per node in list
 * order, with each node's parsing left to the AKPerfilAppErro constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E897227-8685-49C2-A6B5-09C625DD440C")]
    public class AKPerfilAppErroCol : List<AKPerfilAppErro>
    {

        public AKPerfilAppErroCol()
        {

        }

        public AKPerfilAppErroCol(XmlNodeList pErros)
        {
            CarregarViaXML(pErros, this);
        }

        /// <summary>
        /// Takes the target list as a parameter and the constructor passes this; an empty node list
        /// leaves the collection empty.
        /// </summary>
        private void CarregarViaXML(XmlNodeList pErros, AKPerfilAppErroCol pAKPerfilAppErroCol)
        {
            AKPerfilAppErro perfilAppErro;

            foreach (XmlNode erros in pErros)
            {
                perfilAppErro = new AKPerfilAppErro(erros);
                //Add na coleção;
                pAKPerfilAppErroCol.Add(perfilAppErro);
            }
        }
    }
}
