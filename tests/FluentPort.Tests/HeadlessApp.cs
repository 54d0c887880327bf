using System;
using System.Threading;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Threading;

namespace FluentPort.Tests;

/// <summary>
/// Sets the program up once a test run as Program.Main does, with the classic desktop lifetime,
/// on Avalonia's headless platform, and runs the tests' code on its UI thread.
/// </summary>
internal static class HeadlessApp
{
    private static readonly Lazy<Task> Started = new(() =>
    {
        var ready = new TaskCompletionSource();
        var uiThread = new Thread(() =>
        {
            try
            {
                Program.BuildAvaloniaApp()
                    .UseHeadless(new AvaloniaHeadlessPlatformOptions())
                    .SetupWithClassicDesktopLifetime(Array.Empty<string>());
                ready.SetResult();
            }
            catch (Exception e)
            {
                ready.SetException(e);
                return;
            }
            Dispatcher.UIThread.MainLoop(CancellationToken.None);
        }) { IsBackground = true };
        uiThread.Start();
        return ready.Task;
    });

    public static void Run(Action test)
    {
        Started.Value.GetAwaiter().GetResult();
        Dispatcher.UIThread.Invoke(test);
    }
}
