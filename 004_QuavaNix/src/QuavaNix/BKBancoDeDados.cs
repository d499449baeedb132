/*
 * Loads a database-backup project from XML. From the first Projeto element it takes the ids, then
 * builds a BKBanco, with its own folder list, for every Banco element in the document. It also
 * adds a BKDia schedule entry for every Dia element and reads the code and message of the first
 * status element. All of this runs only when a Projeto element exists; otherwise the lists stay
 * empty after PropriedadesIniciar. Folders here belong to each Banco, unlike the document-wide
 * folder list of BKBackup.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;
using NORNERIO.Util;

namespace QuavaNix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E5A5B434-0F86-43B4-A14C-4ADF77BBEB7A")]
    public class BKBancoDeDados : IBKBancoDeDados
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
        public List<BKBanco> BancoCol
        {
            get { return _BancoCol; }
            set { _BancoCol = value; }
        }

        [ComVisible(true)]
        public List<BKDia> DiaCol
        {
            get { return _DiaCol; }
            set { _DiaCol = value; }
        }

        [ComVisible(true)]
        public RetornoStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private String _IdCOMEmpresa = String.Empty;

        private List<BKBanco> _BancoCol = new List<BKBanco>();
        private List<BKDia> _DiaCol = new List<BKDia>();
        private RetornoStatus _Status = new RetornoStatus();

        public BKBancoDeDados()
        {
          PropriedadesIniciar();            
        }

        public BKBancoDeDados(String pXml)
        {
            CarregarViaXML(pXml);
        }

        public  void CarregarViaXML(String pXml)
        {
            PropriedadesIniciar();
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pXml);
            // Malformed XML makes LoadXml throw before anything is read; with XmlResolver null,
            // LoadXml does not fetch external DTDs or entities.
            XmlNodeList databaseList = xDoc.GetElementsByTagName("Projeto");
            if (databaseList.Count > 0)
            {
                _IdCOMEmpresa = databaseList[0].Attributes["IdCOMEmpresa"].Value;
                _IdBAKProjeto = AKInt.Converter(databaseList[0].Attributes["IdProjeto"].Value, 0);
                _IdBAKProjetoTipo = AKInt.Converter(databaseList[0].Attributes["IdProjetoTipo"].Value, 0);

                BKBanco databaseV2 = new BKBanco();

                // Banco elements are gathered from the whole document in document order, not just
                // from under Projeto.
                XmlNodeList databaseValueList = xDoc.GetElementsByTagName("Banco");

                foreach (XmlNode r in databaseValueList)
                {

                    databaseV2 = new BKBanco();
                    databaseV2.Servidor = r.Attributes["Servidor"].Value;
                    databaseV2.BancoDeDados = r.Attributes["BancoDeDados"].Value;
                    databaseV2.Usuario = r.Attributes["Usuario"].Value;
                    // Server, database, user and password are copied as raw attribute strings;
                    // each must exist or .Value throws NullReferenceException.
                    databaseV2.Senha = r.Attributes["Senha"].Value;
                    databaseV2.ManterSemanas = AKInt.Converter(r.Attributes["ManterSemanas"].Value, 0);

                    //for Pastas
                    BKPasta folderValueV2 = new BKPasta();

                    // Folders come from the Pasta children of the Banco's first child node, so the
                    // folder container must be that first child. A Banco with no child nodes makes
                    // FirstChild null and this line throw.
                    XmlNodeList folderList = r.FirstChild.SelectNodes("Pasta"); ;

                    foreach (XmlNode r1 in folderList)
                    {                    
                        folderValueV2 = new BKPasta();
                        folderValueV2.IdPastaTipo = AKInt.Converter(r1.Attributes["IdPastaTipo"].Value, 0);
                        folderValueV2.IdPastaAcao = AKInt.Converter(r1.Attributes["IdPastaAcao"].Value, 0);
                        folderValueV2.Container = r1.Attributes["Container"].Value;
                        folderValueV2.Caminho = r1.Attributes["Caminho"].Value;
                        folderValueV2.VarreduraCompletaIntervaloEmMinutos = AKInt.Converter(r1.Attributes["VarreduraCompletaIntervaloEmMinutos"].Value, 0);
                        databaseV2.PastaCol.Add(folderValueV2);
                    }

                    BancoCol.Add(databaseV2);
                }


                // FOR CALENDAR
                BKDia calendarV2 = new BKDia();

                // Dia elements are also collected document-wide and added to DiaCol, not to any
                // Banco.
                XmlNodeList calendarValueList = xDoc.GetElementsByTagName("Dia"); ;

                foreach (XmlNode r in calendarValueList)
                {
                    calendarV2 = new BKDia();
                    calendarV2.DiaDaSemana = AKInt.Converter(r.Attributes["DiaDaSemana"].Value, 0);
                    calendarV2.IdBackupDBTipo = AKInt.Converter(r.Attributes["IdBackupDBTipo"].Value, 0);
                    // Inicio and Fim go through AKData.Converter with null as the second argument,
                    // and BKDia stores whatever it returns.
                    calendarV2.Inicio = AKData.Converter(r.Attributes["Inicio"].Value, null);
                    calendarV2.Fim = AKData.Converter(r.Attributes["Fim"].Value, null);
                    calendarV2.Quantidade = AKInt.Converter(r.Attributes["Quantidade"].Value, 0);
                    DiaCol.Add(calendarV2);
                }
                
                // Status is read only here, inside the Projeto branch, so XML without a Projeto
                // element leaves Status at its fresh default.
                XmlNodeList statuss = xDoc.GetElementsByTagName("status");
                if (statuss.Count > 0)
                {
                    _Status.Codigo = AKInt.Converter(statuss[0].Attributes["codigo"].Value, 0);
                    _Status.Mensagem = AKString.XMLParaTexto(statuss[0].Attributes["mensagem"].Value);
                }                
            }
        }

        /// <summary>
        /// Resets the two lists and the status but not the three ids.
        /// </summary>
        private void PropriedadesIniciar()
        {
            _BancoCol = new List<BKBanco>();
            _DiaCol = new List<BKDia>();
            _Status = new RetornoStatus();
        }
    }
}
