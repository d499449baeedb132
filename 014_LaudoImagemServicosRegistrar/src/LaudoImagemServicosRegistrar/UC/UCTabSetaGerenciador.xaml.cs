/*
 * Builds a horizontal row of overlapping UCTabSeta controls, one per entry in ListaTitulos, with
 * the one at IndexSelecionado marked selected. Atualizar rebuilds every control and must be called
 * after the titles change. Selecionar only updates the controls that Atualizar already built, so
 * calling it before Atualizar changes nothing on screen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace LaudoImagemServicosRegistrar.UC
{
    /// <summary>
    /// Interaction logic for UCTabSetaGerenciador.xaml
    /// </summary>
    public partial class UCTabSetaGerenciador : UserControl
    {
        private int _indexSelecionado = 0;
        public int IndexSelecionado
        {
            get { return _indexSelecionado; }
            set { _indexSelecionado = value; }
        }

        //----------------------------------------------

        List<string> _listaTitulos = new List<string>();
        public List<string> ListaTitulos
        {
            get { return _listaTitulos; }
            set { _listaTitulos = value; }
        }

        //----------------------------------------------

        List<UCTabSeta> Lista = new List<UCTabSeta>();

        public UCTabSetaGerenciador()
        {
            InitializeComponent();
        }

        public void Atualizar()
        {
            // Despite its name, this value is a horizontal overlap: each tab starts 20 units to
            // the left of the previous tab's right edge.
            int marginTop = 20;
            UCGrid.Children.Clear();
            Lista.Clear();
            for (int i = 0; i < _listaTitulos.Count; i++)
            {
                UCTabSeta cUCTabSeta = new UCTabSeta();
                cUCTabSeta.Titulo = _listaTitulos[i];
                cUCTabSeta.Selecionado = ((i == IndexSelecionado));
                cUCTabSeta.Index = i;
                cUCTabSeta.Atualizar();
                Lista.Add(cUCTabSeta);
            }

            //Adicionando de maneira invertida, para que os anteriores fiquem por cima dos posteriores.
            for (int i = (Lista.Count - 1); i >= 0 ; i--)
            {
                UCGrid.Children.Add(Lista[i]);
            }

            for (int i = 0; i < Lista.Count; i++)
            {
                if (i > 0)
                {
                    // The previous tab is measured and arranged by hand so that ActualWidth is
                    // known before the normal layout pass. For example, tab 0 at left 0 with width
                    // 120 puts tab 1 at 0 + 120 - 20 = 100.
                    Lista[i - 1].Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    Lista[i - 1].Arrange(new Rect(Lista[i - 1].DesiredSize));
                    Lista[i].Margin = new Thickness(Lista[i - 1].Margin.Left + Lista[i-1].ActualWidth - marginTop, 0, 0, 0);
                }

            }

        }

        public void Selecionar(int pIndex)
        {
            // An index outside the list simply leaves every tab unselected.
            _indexSelecionado = pIndex;
            for (int i = 0; i < Lista.Count; i++)
            {

                Lista[i].Selecionado = (i == _indexSelecionado);
                Lista[i].Atualizar();
            }

        }

    }
}
