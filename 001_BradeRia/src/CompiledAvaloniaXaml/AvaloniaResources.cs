/*
 * Fills Avalonia ResourceDictionary objects with the entries of two theme assets, BaseColors and
 * CustomValue. Each Populate method opens a XAML context for its asset, rooted at the dictionary
 * it is given. It pushes that dictionary as parent, adds the entries, pops it, then completes the
 * context's name scope. Each Build method only creates an empty dictionary and runs the matching
 * Populate. BaseColors stores two Color values at once and four entries as deferred factories;
 * CustomValues stores only deferred factories. Those factories run on first lookup and resolve
 * "_5F9CFB" or "Border_BCD5FB", so the BaseColors entries must be reachable when they run.
 */
namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class AvaloniaResources
    {
        /// <summary>
        /// Accepts any IServiceProvider, which becomes the parent provider of the context.
        /// rootObject must already exist and may be empty. Add and AddDeferred take each key once,
        /// so populating a dictionary that already holds one of these keys throws.
        /// </summary>
        public static void PopulateBaseColors(global::System.IServiceProvider window,
            global::Avalonia.Controls.ResourceDictionary rootObject)
        {
            // The context carries the namespace info provider for type names and the BaseColors
            // asset URI as its base; every deferred factory below is made from it as scope.
            var scope = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(window, new object[] { AvaloniaResources.NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/BaseColors.axaml");
            scope.RootObject = rootObject;
            // Both root slots name the dictionary being filled, since it is the top-level object
            // of this asset.
            scope.IntermediateRoot = rootObject;
            // The dictionary is on the context's parent stack at the moment each deferred factory
            // below is made from scope.
            scope.PushParent(rootObject);
            // These two keys are plain Color values added immediately; Color.FromUInt32 unpacks a
            // packed ARGB value with alpha in the top byte. Being Colors rather than brushes, they
            // are what the CustomValue builders assign to a brush's Color.
            rootObject.Add("_5F9CFB", Avalonia.Media.Color.FromUInt32(4284456187U));
            rootObject.Add("Border_BCD5FB", Avalonia.Media.Color.FromUInt32(4290565627U));
            // AddDeferred stores a factory, not a brush: XamlClosure_1.Build runs only when
            // Button_x42 is first looked up. It passes the same packed value as "_5F9CFB" to
            // XamlClosure_SolidColor, so this key yields a SolidColorBrush of that colour while
            // "_5F9CFB" itself stays a Color.
            rootObject.AddDeferred("Button_x42", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_1.Build, scope));
            rootObject.AddDeferred("Button_x84", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_2.Build, scope));
            rootObject.AddDeferred("Button_x126", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_3.Build, scope));
            // HomeBackground_x597 becomes a vertical LinearGradientBrush whose end stop uses the
            // same packed value as "Border_BCD5FB".
            rootObject.AddDeferred("HomeBackground_x597", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_4.Build, scope));
            // Pops the dictionary pushed above once every entry is registered; none of the
            // deferred entries has been built at this point.
            scope.PopParent();
            // The name scope is attached only when the root is a StyledElement; either way it is
            // completed next, after which no further names can be registered in it.
            if ((object)rootObject is global::Avalonia.StyledElement __styled)
                global::Avalonia.Controls.NameScope.SetNameScope(__styled, scope.AvaloniaNameScope);
            scope.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new dictionary with its deferred entries still unbuilt; the provider is passed
        /// straight to PopulateBaseColors.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildBaseColors(global::System.IServiceProvider window)
        {
            var rootObject = new global::Avalonia.Controls.ResourceDictionary();
            PopulateBaseColors(window, rootObject) ;
            return rootObject;
        }

        /// <summary>
        /// Same sequence as PopulateBaseColors, with the CustomValue asset URI and only deferred
        /// entries.
        /// </summary>
        internal static void PopulateCustomValues(global::System.IServiceProvider window,
            global::Avalonia.Controls.ResourceDictionary rootObject)
        {
            var scope = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(window, new object[] { AvaloniaResources.NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
            scope.RootObject = rootObject;
            scope.IntermediateRoot = rootObject;
            scope.PushParent(rootObject);
            // Each key is paired with its own closure class, numbered in even steps, and no brush
            // is created here. The check box entries down to
            // CheckBoxForegroundIndeterminateDisabled go through XamlClosure_Accent and read
            // "_5F9CFB" when they are built.
            rootObject.AddDeferred("CheckBoxForegroundUnchecked", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_8.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundStrokeUnchecked", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_10.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundUncheckedPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_12.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundStrokeUncheckedPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_14.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundCheckedPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_16.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundChecked", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_18.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundUncheckedPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_20.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundUncheckedDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_22.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundCheckedPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_24.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundCheckedDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_26.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundIndeterminate", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_28.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundIndeterminatePointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_30.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundIndeterminatePressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_32.Build, scope));
            rootObject.AddDeferred("CheckBoxForegroundIndeterminateDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_34.Build, scope));
            rootObject.AddDeferred("CheckBoxBorderBrushUncheckedPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_36.Build, scope));
            rootObject.AddDeferred("CheckBoxBorderBrushUncheckedPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_38.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundStrokeUncheckedPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_40.Build, scope));
            rootObject.AddDeferred("CheckBoxBorderBrushUncheckedDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_42.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundStrokeUncheckedDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_44.Build, scope));
            rootObject.AddDeferred("CheckBoxBorderBrushChecked", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_46.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundFillChecked", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_48.Build, scope));
            rootObject.AddDeferred("CheckBoxBorderBrushCheckedPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_50.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundStrokeCheckedPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_52.Build, scope));
            rootObject.AddDeferred("CheckBoxBorderBrushCheckedPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_54.Build, scope));
            rootObject.AddDeferred("CheckBoxCheckBackgroundStrokeCheckedPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_56.Build, scope));
            // The nine Expander keys start here; each closure builds its brush from
            // "Border_BCD5FB" when the key is first looked up.
            rootObject.AddDeferred("ExpanderHeaderBorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_58.Build, scope));
            rootObject.AddDeferred("ExpanderHeaderBorderBrushPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_60.Build, scope));
            rootObject.AddDeferred("ExpanderHeaderBorderBrushPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_62.Build, scope));
            rootObject.AddDeferred("ExpanderHeaderBorderBrushDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_64.Build, scope));
            rootObject.AddDeferred("ExpanderChevronBorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_66.Build, scope));
            rootObject.AddDeferred("ExpanderChevronBorderBrushPointerOver", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_68.Build, scope));
            rootObject.AddDeferred("ExpanderChevronBorderBrushPressed", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_70.Build, scope));
            rootObject.AddDeferred("ExpanderContentBorderBrush", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_72.Build, scope));
            rootObject.AddDeferred("ExpanderChevronBorderBrushDisabled", global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlClosure_74.Build, scope));
            // Undoes the single push made above, before the name scope is handled, matching
            // PopulateBaseColors.
            scope.PopParent();
            if ((object)rootObject is global::Avalonia.StyledElement __styled)
                global::Avalonia.Controls.NameScope.SetNameScope(__styled, scope.AvaloniaNameScope);
            scope.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Internal, unlike BuildBaseColors, so only code in this assembly can get a fresh
        /// CustomValue dictionary this way.
        /// </summary>
        internal static Avalonia.Controls.ResourceDictionary BuildCustomValues(global::System.IServiceProvider window)
        {
            var rootObject = new global::Avalonia.Controls.ResourceDictionary();
            PopulateCustomValues(window, rootObject) ;
            return rootObject;
        }
    }
}
