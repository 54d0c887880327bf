/*
 * Window whose content and settings come from XAML, loaded at construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace FluentPort;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
