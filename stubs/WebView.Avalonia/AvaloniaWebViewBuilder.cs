// Stand-in for the WebView.Avalonia package, which no registry here serves: it only keeps the
// WebView configuration that the program registers; no browser engine stands behind it.
using System;

namespace AvaloniaWebView;

/// <summary>The settings that web views are created with.</summary>
public sealed class WebViewCreationSettings
{
}

public static class AvaloniaWebViewBuilder
{
    /// <summary>The registered WebView configuration; null until <see cref="Initialize"/> runs.</summary>
    public static WebViewCreationSettings? Configuration { get; private set; }

    public static void Initialize(Action<WebViewCreationSettings>? configure)
    {
        var settings = new WebViewCreationSettings();
        configure?.Invoke(settings);
        Configuration = settings;
    }
}
