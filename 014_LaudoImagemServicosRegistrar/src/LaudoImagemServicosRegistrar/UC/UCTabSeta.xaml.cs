/*
 * Draws one arrow-shaped tab: a label with the title over a polygon whose width follows the
 * label's measured width. Titulo, Index and Selecionado update the label at once. The polygon's
 * shape and fill change only when Atualizar runs, so callers set those properties first and then
 * call Atualizar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using LaudoImagemServicosRegistrar.Classes;

namespace LaudoImagemServicosRegistrar.UC
{
    public partial class UCTabSeta : UserControl
    {
        #region Atributos
        int _marginLeft = 10;
        /// <summary>
        /// Horizontal depth of the arrow tip, also used as the tip's vertical position.
        /// </summary>
        int _bico = 20;
        int _index = 0;
        bool _selecionado = false;
        string _titulo = string.Empty;
        #endregion
        #region Propriedades
        public bool Selecionado
        {
            get { return _selecionado; }
            set 
            {
                _selecionado = value;
                // Selected tabs get white text and others black, matching the blue and white fills
                // from PolygonCriar.
                lblTitulo.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(_selecionado ? "#FFFFFFFF" : "#000000"));
            }
        }
        public string Titulo
        {
            get { return _titulo; }
            set 
            {
                _titulo = value;
                lblTitulo.Content = _titulo;
            }
        }
        public int Index
        {
            get { return _index; }
            set 
            {
                _index = value; 
                // The first tab gets a left margin of 10 and later tabs get 20; PolygonCriar uses
                // the same rule.
                lblTitulo.Margin = new Thickness((_index == 0 ? _marginLeft : 2 * _marginLeft), 0, 0, 0);
            }
        }
        #endregion
        #region Construtor
        public UCTabSeta()
        {
            InitializeComponent();
        }
        #endregion
        #region Métodos
        #region Atualizar
        public void Atualizar()
        {
            AtualizarPoligono();
            lblTitulo.Margin = new Thickness((_index == 0 ? _marginLeft : 2 * _marginLeft), 0, 0, 0);
        }
        #endregion
        #region AtualizarPoligono
        private void AtualizarPoligono()
        {
            // Measuring and arranging with unlimited size sets ActualWidth from the current title,
            // even before the control has been laid out on screen.
            lblTitulo.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
            lblTitulo.Arrange(new Rect(lblTitulo.DesiredSize));

            // Only the points and fill are copied into the existing borda shape; the new polygon
            // itself is never shown.
            System.Windows.Shapes.Polygon lcpBorda = PolygonCriar(_selecionado, Convert.ToInt32(lblTitulo.ActualWidth));
            borda.Points = lcpBorda.Points;
            borda.Fill = lcpBorda.Fill;
        }
        #endregion
        #region Poligono
        private System.Windows.Shapes.Polygon PolygonCriar(bool pSelecionado, int pWidth)
        {
            System.Windows.Shapes.Polygon lcpRetorno = new System.Windows.Shapes.Polygon();
            // Worked example: a label width of 80 on the first tab gives points (0,2), (90,2),
            // (110,20), (90,39) and (0,39), an arrow pointing right.
            int lcMarginLeft = (_index == 0 ? _marginLeft : 2 * _marginLeft);

            lcpRetorno.Points.Add(new System.Windows.Point(0, 2));
            lcpRetorno.Points.Add(new System.Windows.Point(pWidth + lcMarginLeft, 2));
            lcpRetorno.Points.Add(new System.Windows.Point(pWidth + lcMarginLeft + _bico, _bico));
            lcpRetorno.Points.Add(new System.Windows.Point(pWidth + lcMarginLeft, 39));
            lcpRetorno.Points.Add(new System.Windows.Point(0, 39));

            lcpRetorno.Fill = (pSelecionado ?
                                new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF0074FF")) :
                                Brushes.White);

            return lcpRetorno;
        }
        #endregion
        #endregion
    }
}
