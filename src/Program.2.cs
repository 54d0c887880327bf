using Avalonia;
using System;

namespace FluentPort;

class Program
{
    /// <summary>
    /// Windows requires a single-threaded apartment UI thread for clipboard, drag-drop and
    /// COM-hosted controls.
    /// </summary>
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp()
        .StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace();
}
