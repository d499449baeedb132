using System.Windows;

namespace LaudoImagemServicosRegistrar
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
