namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class gw
    {
        /// <summary>
        /// Fills a dictionary the caller already owns instead of creating one, so the same instance
        /// can be populated where it is declared. Adding the same key twice to one dictionary
        /// throws, so this should run at most once per dictionary.
        /// </summary>
        public static void PopulateBaseColors(global::System.IServiceProvider window,
            global::Avalonia.Controls.ResourceDictionary rootObject)
        {
            // The asset URI becomes the base address for any relative resource references resolved
            // while the deferred entries are built. If the asset is moved or renamed, this string
            // has to change with it.
            var scope = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(window, new object[] { gw.hb.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/BaseColors.axaml");
            // Both root slots point at the dictionary being filled, so builders running later
            // under this scope see it as their root.
            scope.RootObject = rootObject;
            scope.IntermediateRoot = rootObject;
            global::Avalonia.Controls.ResourceDictionary __root = rootObject;
            global::Avalonia.Controls.ResourceDictionary __that = __root;
            // Every Add below runs with the dictionary on the parent stack, and PopParent must
            // balance this push. Adding entries after the pop would build them without this
            // parent.
            scope.PushParent(__that);
            // FromUInt32 takes one packed ARGB value, with alpha in the top byte. These two
            // colours are stored as plain values and exist as soon as this method returns.
            __that.Add("_5F9CFB", Avalonia.Media.Color.FromUInt32(4284456187U));
            __that.Add("Border_BCD5FB", Avalonia.Media.Color.FromUInt32(4290565627U));
            // AddDeferred stores only a factory. The brush is built on the first lookup of its
            // key, so an error inside a builder shows up then, not while the theme loads. Each
            // factory keeps a reference to this scope, which therefore lives as long as the
            // dictionary.
            __that.AddDeferred("Button_x42", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_1.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("Button_x84", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_2.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("Button_x126", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_3.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("HomeBackground_x597", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_4.Build), (global::System.IServiceProvider)scope)));
            // The pop has to come before the name scope is completed, and it has to match the
            // single push above.
            scope.PopParent();
            // A dictionary root is not a StyledElement, so for this root type only the completion
            // on the next line takes effect.
            if ((object)__root is global::Avalonia.StyledElement __styled)
                global::Avalonia.Controls.NameScope.SetNameScope(__styled, scope.AvaloniaNameScope);
            // Once the scope is completed, no more names can be registered in it.
            scope.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new dictionary each time it is called. Callers that want one shared set of
        /// colours must keep the result and reuse it.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildBaseColors(global::System.IServiceProvider window)
        {
            var rootObject = new global::Avalonia.Controls.ResourceDictionary();
            PopulateBaseColors(window, rootObject) ;
            return rootObject;
        }

        /// <summary>
        /// Does the same as PopulateBaseColors, but for the check box and expander brushes, and it
        /// is visible only inside this assembly. The same rules apply: one call per dictionary, and
        /// one push and pop around the adds.
        /// </summary>
        internal static void PopulateCustomValues(global::System.IServiceProvider window,
            global::Avalonia.Controls.ResourceDictionary rootObject)
        {
            // This scope is built with its own asset URI and its own first entry in the parent
            // array. It shares no state with the scope used for the base colours.
            var scope = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(window, new object[] { gw.hb.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
            scope.RootObject = rootObject;
            scope.IntermediateRoot = rootObject;
            global::Avalonia.Controls.ResourceDictionary __root = rootObject;
            global::Avalonia.Controls.ResourceDictionary __that = __root;
            scope.PushParent(__that);
            // These keys are resource names that the check box and expander templates look up. A
            // key must match that name exactly. A key that nothing looks up is never built and
            // raises no error, so a typo only shows up as the default brush.
            __that.AddDeferred("CheckBoxForegroundUnchecked", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_8.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundStrokeUnchecked", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_10.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundUncheckedPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_12.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundStrokeUncheckedPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_14.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundCheckedPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_16.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundChecked", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_18.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundUncheckedPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_20.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundUncheckedDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_22.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundCheckedPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_24.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundCheckedDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_26.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundIndeterminate", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_28.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundIndeterminatePointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_30.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundIndeterminatePressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_32.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxForegroundIndeterminateDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_34.Build), (global::System.IServiceProvider)scope)));
            // The border and stroke entries repeat the foreground states: unchecked, checked and
            // indeterminate, each with pointer-over, pressed and disabled. If one state is left
            // out, that state is drawn with whatever brush the lookup finds elsewhere.
            __that.AddDeferred("CheckBoxBorderBrushUncheckedPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_36.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxBorderBrushUncheckedPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_38.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundStrokeUncheckedPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_40.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxBorderBrushUncheckedDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_42.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundStrokeUncheckedDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_44.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxBorderBrushChecked", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_46.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundFillChecked", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_48.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxBorderBrushCheckedPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_50.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundStrokeCheckedPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_52.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxBorderBrushCheckedPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_54.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("CheckBoxCheckBackgroundStrokeCheckedPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_56.Build), (global::System.IServiceProvider)scope)));
            // The expander entries cover the header border, the chevron border and the content
            // border. A header or chevron state without its own entry falls back the same way the
            // check box states do.
            __that.AddDeferred("ExpanderHeaderBorderBrush", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_58.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderHeaderBorderBrushPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_60.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderHeaderBorderBrushPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_62.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderHeaderBorderBrushDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_64.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderChevronBorderBrush", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_66.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderChevronBorderBrushPointerOver", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_68.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderChevronBorderBrushPressed", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_70.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderContentBorderBrush", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_72.Build), (global::System.IServiceProvider)scope)));
            __that.AddDeferred("ExpanderChevronBorderBrushDisabled", ((global::System.Func<global::System.IServiceProvider, object>) global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(new global::System.Func<global::System.IServiceProvider, object>(CompiledAvaloniaXaml.gw.XamlClosure_74.Build), (global::System.IServiceProvider)scope)));
            // This closes the push made before the adds, in the same way as in PopulateBaseColors.
            scope.PopParent();
            if ((object)__root is global::Avalonia.StyledElement __styled)
                global::Avalonia.Controls.NameScope.SetNameScope(__styled, scope.AvaloniaNameScope);
            scope.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Like BuildBaseColors, this returns a new dictionary on each call. The brushes in it are
        /// still deferred, so each one is built on its first lookup.
        /// </summary>
        internal static Avalonia.Controls.ResourceDictionary BuildCustomValues(global::System.IServiceProvider window)
        {
            var rootObject = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCustomValues(window, rootObject) ;
            return rootObject;
        }
    }
}
