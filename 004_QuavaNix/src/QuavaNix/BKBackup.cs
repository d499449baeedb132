/*
 * Loads a file-backup project from XML. It takes the company, project and project-type ids from
 * the first Projeto element, adds a BKPasta for every Pasta element in the document, and reads the
 * code and message of the first status element. The folder and status reads sit outside the
 * Projeto check, so they are filled even when the XML has no Projeto element. Each load starts
 * from fresh folder and status objects via PropriedadesIniciar.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using NORNERIO.Util;
using System.Runtime.InteropServices;


namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8218D34C-866A-4598-83E3-05785170BFE9")]
    public class BKBackup : IBKBackup
    {        
        [ComVisible(true)]
        public string IdCOMEmpresa
        {
            get { return _IdCOMEmpresa; }
            set { _IdCOMEmpresa = value; }
        }


        private int _IdBAKProjeto;

        [ComVisible(true)]
        public int IdBAKProjeto
        {
            get { return _IdBAKProjeto; }
            set { _IdBAKProjeto = value; }
        }




        private int _IdBAKProjetoTipo;

        [ComVisible(true)]
        public int IdBAKProjetoTipo
        {
            get { return _IdBAKProjetoTipo; }
            set { _IdBAKProjetoTipo = value; }
        }


        [ComVisible(true)]
        public List<BKPasta> PastaCol
        {
            get { return _PastaCol; }
            set { _PastaCol = value; }
        }

        [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private String _IdCOMEmpresa = String.Empty;

        private List<BKPasta> _PastaCol = new List<BKPasta>();
        private RetornoStatus _Status = new RetornoStatus();

        public BKBackup()
        {
            PropriedadesIniciar();            
        }

        public BKBackup(String pXml)
        {            
            CarregarViaXML(pXml);
        }

        public  void CarregarViaXML(String pXml)
        {
            PropriedadesIniciar();

            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;

            xDoc.LoadXml(pXml);

            // The projetos variable is reused below for the Pasta and status node lists.
            XmlNodeList projetos = xDoc.GetElementsByTagName("Projeto");

            if (projetos.Count > 0)
            {
                // IdProjeto and IdProjetoTipo feed IdBAKProjeto and IdBAKProjetoTipo. Without a
                // Projeto element these ids and the company id keep their previous values, as
                // PropriedadesIniciar does not reset them.
                _IdCOMEmpresa = projetos[0].Attributes["IdCOMEmpresa"].Value;

                _IdBAKProjeto = AKInt.Converter(projetos[0].Attributes["IdProjeto"].Value, 0);
                _IdBAKProjetoTipo = AKInt.Converter(projetos[0].Attributes["IdProjetoTipo"].Value, 0);
            }

            //for Pastas
            BKPasta folderValueV2 = new BKPasta();

            // Pasta elements are gathered from the whole document in document order, not only from
            // under Projeto.
            projetos = xDoc.GetElementsByTagName("Pasta");

            foreach (XmlNode r1 in projetos)
            {
                folderValueV2 = new BKPasta();
                // All five attributes must exist on every Pasta element or .Value throws;
                // Container and Caminho are stored as raw strings.
                folderValueV2.IdPastaTipo = AKInt.Converter(r1.Attributes["IdPastaTipo"].Value, 0);
                folderValueV2.IdPastaAcao = AKInt.Converter(r1.Attributes["IdPastaAcao"].Value, 0); 
                folderValueV2.Container = r1.Attributes["Container"].Value;
                folderValueV2.Caminho = r1.Attributes["Caminho"].Value;
                folderValueV2.VarreduraCompletaIntervaloEmMinutos = AKInt.Converter(r1.Attributes["VarreduraCompletaIntervaloEmMinutos"].Value, 0);
                PastaCol.Add(folderValueV2);
            }

            projetos = xDoc.GetElementsByTagName("status");
            if (projetos.Count > 0)
            {
                _Status.Codigo = AKInt.Converter(projetos[0].Attributes["codigo"].Value, 0);
                _Status.Mensagem = AKString.XMLParaTexto(projetos[0].Attributes["mensagem"].Value);
            }
        }

        /// <summary>
        /// Recreates only the folder list and the status.
        /// </summary>
        private void PropriedadesIniciar()
        {
            _PastaCol = new List<BKPasta>();
            _Status = new RetornoStatus();
        }
    }
}
