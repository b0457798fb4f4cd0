namespace CompiledAvaloniaXaml
{
    partial class AvaloniaResources {
        // The four deferred BaseColors entries. They hold plain values in the theme's blues, so
        // unlike the CustomValue builders they look up no resource.
        private class XamlClosure_1 { public static object Build(global::System.IServiceProvider p) => XamlClosure_SolidColor.Build(p, 4284456187U); } // Button_x42, #FF5F9CFB
        private class XamlClosure_2 { public static object Build(global::System.IServiceProvider p) => XamlClosure_SolidColor.Build(p, 4282613754U); } // Button_x84, #FF437FFA
        private class XamlClosure_3 { public static object Build(global::System.IServiceProvider p) => XamlClosure_SolidColor.Build(p, 4278409182U); } // Button_x126, #FF0357DE

        /// <summary>
        /// HomeBackground_x597: the home page's upper panel, white at the top (under the language
        /// picker's blue text) fading to the border blue #FFBCD5FB above the tiles.
        /// </summary>
        private class XamlClosure_4
        {
            public static object Build(global::System.IServiceProvider p)
            {
                var context = XamlClosure_SolidColor.CreateContext(p);
                global::Avalonia.Media.LinearGradientBrush brush = new global::Avalonia.Media.LinearGradientBrush();
                context.PushParent(brush);
                brush.StartPoint = new global::Avalonia.RelativePoint(0, 0, global::Avalonia.RelativeUnit.Relative);
                brush.EndPoint = new global::Avalonia.RelativePoint(0, 1, global::Avalonia.RelativeUnit.Relative);
                brush.GradientStops.Add(new global::Avalonia.Media.GradientStop(global::Avalonia.Media.Color.FromUInt32(4294967295U), 0));
                brush.GradientStops.Add(new global::Avalonia.Media.GradientStop(global::Avalonia.Media.Color.FromUInt32(4290565627U), 1));
                context.PopParent();
                return brush;
            }
        }

        /// <summary>
        /// A new SolidColorBrush of the given packed ARGB colour on each call, built under a
        /// BaseColors context the way the other builders build theirs.
        /// </summary>
        private class XamlClosure_SolidColor
        {
            public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> CreateContext(global::System.IServiceProvider p)
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/BaseColors.axaml");
                if (p?.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider)) is global::Avalonia.Markup.Xaml.IRootObjectProvider rootProvider)
                    context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootProvider.RootObject;
                return context;
            }

            public static object Build(global::System.IServiceProvider p, uint color)
            {
                var context = CreateContext(p);
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                brush.Color = global::Avalonia.Media.Color.FromUInt32(color);
                context.PopParent();
                return brush;
            }
        }
    }
}
