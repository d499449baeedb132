/*
 * Tracks paging state for a list: from a total record count and either a page number or a record
 * position, it derives the page count, the current page, the current record and the position
 * within the page. The public constructors funnel into Construtor, which stores the page size and
 * visible-page count, remembers which input mode was used and dispatches to IniciarPorRegistro or
 * IniciarPorPagina. Both of those hand their results to PropriedadesIniciar. Changing
 * RegistrosPorPagina or PaginasVisiveis later calls Recalcular, which replays Construtor with the
 * stored count and, depending on the remembered mode, the stored page or the stored record.
 */
using System;

namespace NORNERIO.Util
{
    public class AKPaginacaoMVC
    {
        public enum eInicializar
        {
            InicializarPorPagina   = 0
            ,
            InicializarPorRegistro = 1
        }

        /// <summary>
        /// Remembers which input Construtor was given, so Recalcular knows whether to replay the
        /// current page or the current record. The parameterless constructor leaves it at
        /// per-record with all counts zero.
        /// </summary>
        private eInicializar _inicializarTipo = eInicializar.InicializarPorRegistro;
        public eInicializar InicializarTipo
        {
            get { return _inicializarTipo; }
        }

        private int _registrosPorPagina       = 10;
        public int RegistrosPorPagina
        {
            get { return _registrosPorPagina; }
            set
            {
                _registrosPorPagina = value;
                // Recalculates at once so that the derived page fields follow the new page size.
                Recalcular();
            }
        }

        private int _paginasVisiveis = 10;
        public int PaginasVisiveis
        {
            get { return _paginasVisiveis; }
            set
            {
                _paginasVisiveis = value;
                Recalcular();
            }
        }

        private int _registrosCount = 0;
        public int RegistrosCount
        {
            get { return _registrosCount; }
        }

        private int _registroAtual  = 0;
        public int RegistroAtual
        {
            get { return _registroAtual; }
            // Unlike the page-size setters, this does not call Recalcular. In per-record mode the
            // new value is only used when a later setter triggers a recalculation.
            set
            {
                _registroAtual = value;
            }
        }

        private int _paginasCount   = 0;
        public int PaginasCount
        {
            get { return _paginasCount; }
        }

        private int _paginaAtual    = 0;
        public int PaginaAtual
        {
            get { return _paginaAtual; }
        }

        private int _registroNaPaginaAtual    = 0;
        public int RegistroNaPaginaAtual
        {
            get { return _registroNaPaginaAtual; }
            set { _registroNaPaginaAtual = value; }
        }

        public AKPaginacaoMVC(eInicializar peInicializar, int pRegistrosCount, int pPosicaoAtual)
        {
            // Page size and visible pages are read from app settings, with 10 passed to
            // AKInt.Converter as the fallback.
            _registrosPorPagina = AKInt.Converter(AKConfigurationManager.AppSettingsObter("AKPaginacaoMVCRegistrosPorPagina"), 10);
            _paginasVisiveis    = AKInt.Converter(AKConfigurationManager.AppSettingsObter("AKPaginacaoMVCPaginasVisiveis"), 10);

            Construtor(peInicializar, pRegistrosCount, pPosicaoAtual, _registrosPorPagina, _paginasVisiveis);
        }

        public AKPaginacaoMVC(eInicializar peInicializar, int pRegistrosCount, int pPosicaoAtual, int pRegistrosPorPagina, int pPaginasVisiveis)
        {
            Construtor(peInicializar, pRegistrosCount, pPosicaoAtual, pRegistrosPorPagina, pPaginasVisiveis);
        }

        public AKPaginacaoMVC()
        {
            //Classe sem nenhuma inicialização de paginação, necessária para a association do Linq
        }

        /// <summary>
        /// Shared initialisation for both constructors and for Recalcular. A negative page size or
        /// visible-page count is replaced by the configured value (fallback 10), while zero is kept
        /// as given.
        /// </summary>
        private void Construtor(eInicializar peInicializar, int pRegistrosCount, int pPosicaoAtual, int pRegistrosPorPagina, int pPaginasVisiveis)
        {
            if (pRegistrosPorPagina < 0)
                _registrosPorPagina = AKInt.Converter(AKConfigurationManager.AppSettingsObter("AKPaginacaoMVCRegistrosPorPagina"), 10);
            else
                _registrosPorPagina = pRegistrosPorPagina;

            if (pPaginasVisiveis < 0)
                _paginasVisiveis = AKInt.Converter(AKConfigurationManager.AppSettingsObter("AKPaginacaoMVCPaginasVisiveis"), 10);
            else
                _paginasVisiveis = pPaginasVisiveis;
            
            // Stored before the dispatch so that later setter calls replay the same mode. An enum
            // value outside both cases matches neither branch and leaves the derived fields as
            // they were.
            _inicializarTipo    = peInicializar;

            switch (peInicializar)
            {
                case eInicializar.InicializarPorPagina:
                    IniciarPorPagina(pRegistrosCount, pPosicaoAtual);
                    break;
                case eInicializar.InicializarPorRegistro:
                    IniciarPorRegistro(pRegistrosCount, pPosicaoAtual);
                    break;
            }
        }

        private void Recalcular()
        {
            switch(_inicializarTipo)
            {
                case eInicializar.InicializarPorPagina:
                    // In per-page mode the stored page is replayed, so the page index stays put
                    // and the record position is rederived from the new page size.
                    Construtor(_inicializarTipo, _registrosCount, _paginaAtual, _registrosPorPagina, _paginasVisiveis);
                break;
                case eInicializar.InicializarPorRegistro:
                    Construtor(_inicializarTipo, _registrosCount, _registroAtual, _registrosPorPagina, _paginasVisiveis);
                break;
            }
        }

        /// <summary>
        /// Derives the page and the in-page index from an absolute record position, handing the
        /// arithmetic to AKPaginacao.
        /// </summary>
        private void IniciarPorRegistro(int pRegistrosCount, int pRegistroAtual)
        {
            int
                RegistroNaPaginaAtual   = 0
                ,
                PaginaAtual             = 0
                ,
                PaginasNessaLista       = 0;

            // A position of 0 on a non-empty list is treated as the first record. With an empty
            // list, 0 is kept.
            if (pRegistroAtual == 0 && pRegistrosCount > 0)
                pRegistroAtual = 1;

            PaginasNessaLista = AKPaginacao.PaginaCountObter(pRegistrosCount, RegistrosPorPagina);
            AKPaginacao.GridPaginaEIndexObter(RegistrosPorPagina, pRegistroAtual, out PaginaAtual, out RegistroNaPaginaAtual);

            PropriedadesIniciar(pRegistrosCount, PaginasNessaLista, PaginaAtual, RegistroNaPaginaAtual, pRegistroAtual);
        }

        private void IniciarPorPagina(int pRegistrosCount, int pPaginaAtual)
        {
            // AKPaginacao.PaginaValidaObter adjusts the requested page, and the record is then set
            // to page times page size. For example, 10 per page and page 3 give record 30. The
            // in-page index is set to 0 here.
            int
                PaginasNessaLista       = AKPaginacao.PaginaCountObter(pRegistrosCount, RegistrosPorPagina)
                ,
                PaginaAtual             = AKPaginacao.PaginaValidaObter(pRegistrosCount, RegistrosPorPagina, pPaginaAtual)
                ,
                RegistroNaPaginaAtual   = 0
                ,
                RegistroAtual           = RegistrosPorPagina * PaginaAtual;

            PropriedadesIniciar(pRegistrosCount, PaginasNessaLista, PaginaAtual, RegistroNaPaginaAtual, RegistroAtual);
        }

        /// <summary>
        /// Single place where all five derived fields are written together, so they are never left
        /// from different calculations.
        /// </summary>
        private void PropriedadesIniciar(int pRegistrosCount, int pPaginasCount, int pPaginaAtual, int pRegistroNaPagina, int pRegistroAtual)
        {
            _registrosCount         = pRegistrosCount;
            _paginasCount           = pPaginasCount;
            _paginaAtual            = pPaginaAtual;
            _registroNaPaginaAtual  = pRegistroNaPagina;
            _registroAtual          = pRegistroAtual;
        }
    }
}
