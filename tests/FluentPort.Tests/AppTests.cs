/*
 * These tests run on the headless UI thread through HeadlessApp.Run. Each one takes the main
 * window from the classic desktop lifetime and shows it. The first test checks the startup state
 * and the WebView registration. The second puts styled controls into the window and checks the
 * values that the application's styles and resources give them.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.VisualTree;
using AvaloniaWebView;
using Xunit;

namespace FluentPort.Tests;

public class AppTests
{
    private static MainWindow ShownMainWindow()
    {
        // Fails the test unless the application runs with the classic desktop lifetime, which
        // supplies the main window.
        var desktop = Assert.IsAssignableFrom<IClassicDesktopStyleApplicationLifetime>(Application.Current!.ApplicationLifetime);
        var window = Assert.IsType<MainWindow>(desktop.MainWindow);
        window.Show();
        return window;
    }

    [Fact]
    public void StartOpensMainWindowAndRegistersWebView() => HeadlessApp.Run(() =>
    {
        Assert.IsType<App>(Application.Current);
        Assert.NotNull(AvaloniaWebViewBuilder.Configuration);

        var window = ShownMainWindow();

        Assert.Equal("FluentPort", window.Title);
        Assert.True(window.IsVisible);
    });

    [Fact]
    public void AppStylesApplyToWindowControls() => HeadlessApp.Run(() =>
    {
        var submit = new Button { Classes = { "SubmitBtn" } };
        var textBox = new TextBox { Classes = { "DefaultTB" } };
        var checkBox = new CheckBox { IsChecked = true };
        var window = ShownMainWindow();
        window.Content = new StackPanel { Children = { submit, textBox, checkBox } };
        // Runs a layout pass so templates are applied before property values and visual children
        // are read.
        window.UpdateLayout();

        Assert.Equal(new Thickness(55, 0), submit.Padding);
        Assert.Equal(48, submit.Height);
        Assert.Equal(560, textBox.Width);
        Assert.True(Application.Current!.TryGetResource("PrimaryColor", null, out var primary));
        Assert.Equal(Color.Parse("#3772FF"), Assert.IsAssignableFrom<ISolidColorBrush>(primary).Color);
        // The checkbox template must hold exactly one border with this name, or Single throws.
        var box = checkBox.GetVisualDescendants().OfType<Border>().Single(b => b.Name == "NormalRectangle");
        Assert.Same(primary, box.Background);
    });
}
