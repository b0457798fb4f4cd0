/*
 * Builds SolidColorBrush objects for a ResourceDictionary whenever a Build method is called. Each
 * nested closure class sets up a XAML runtime context from the given IServiceProvider and creates
 * a new brush. It then resolves a StaticResourceExtension with that brush as the current parent
 * and ColorProperty as the target, and hands the result to a private setter. The setter either
 * clears the property, binds it, assigns a Color, or throws. Every closure shown looks up the same
 * resource key, so they differ only in type names. No state is shared between calls: each call
 * builds its own context and its own brush.
 */
using Avalonia.Controls;
using Avalonia.Data.Core;
using Avalonia.Data;
using Avalonia.Diagnostics;
using Avalonia.Data.Core.Plugins;
using Avalonia.Controls.Templates;
using System;
using Avalonia;
namespace CompiledAvaloniaXaml
{
    internal partial class AvaloniaResources {
        /// <summary>
        /// Provides one brush resource. Build is the entry point, and DynamicSetters_37 is the
        /// helper it calls to apply the resolved colour. The class holds no fields, so separate
        /// Build calls do not affect each other.
        /// </summary>
        private class XamlClosure_36
        {
            /// <summary>
            /// The result is always a new SolidColorBrush typed as object. When p is null the
            /// root-object lookup is skipped entirely, and context.RootObject keeps whatever value
            /// the context constructor gave it.
            /// </summary>
            public static object Build(global::System.IServiceProvider p) 
            {
                // The context is generic over ResourceDictionary so that RootObject has the same
                // type as the cast below. The object array passes NamespaceInfo.Singleton to the
                // context, and the string names the source document for this context.
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                // This null check keeps p.GetService from being called on a null provider. Without
                // it, calling Build(null) would throw before any brush is made.
                if (p != null)
                    {
                        // GetService returns object, and it can return null when the provider has
                        // no IRootObjectProvider registered. The next check handles that case.
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            // This explicit cast throws InvalidCastException if the provider's
                            // root object is not a ResourceDictionary. In that case Build fails
                            // before any brush is created.
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                // The brush starts with SolidColorBrush's default Color. It only takes the
                // resource value after DynamicSetter_1 runs.
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    // PushParent makes the brush the innermost parent while the markup extension
                    // resolves. The matching PopParent must follow the setter call, or the
                    // context's parent stack stays one deeper than it should.
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        // The key is passed to the lookup exactly as written.
                        ResourceKey = "_5F9CFB"
                        };
                        // ProvideTargetProperty is set before ProvideValue so the extension knows
                        // which property its result is for.
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        // The value is returned as object. DynamicSetter_1 decides how to apply
                        // it, so no conversion happens here.
                        var value = staticResource.ProvideValue(context);
                        // The target property is cleared right after the lookup, so a later
                        // ProvideValue on this context does not see ColorProperty left over from
                        // this one.
                        context.ProvideTargetProperty = null;
                        // The setter is named by its full path, pointing to this closure's own
                        // nested setter class.
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_36.DynamicSetters_37.DynamicSetter_1(brush, value);
                    }
                    // This pops the parent pushed before the lookup. After it, the context's
                    // parent stack is back to how it was before the brush was pushed.
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_37
            {
                /// <summary>
                /// Sorts value into one of four outcomes. An UnsetValueType instance sets
                /// ColorProperty to AvaloniaProperty.UnsetValue. An IBinding is bound to
                /// ColorProperty through AvaloniaObjectExtensions.Bind. A boxed Color is unboxed
                /// into instance.Color. Any other value throws: null gives NullReferenceException,
                /// and for example a string gives InvalidCastException.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    // The unset marker is tested first because it is neither a binding nor a
                    // Color. Without this branch it would reach the InvalidCastException throw.
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               // Color is a struct, so `value is Color` is false for null. That is why the null
               // test comes second, and why null ends in NullReferenceException rather than
               // InvalidCastException.
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same steps as XamlClosure_36: a new context, a new brush, a lookup of the
        /// same key, and its own setter class DynamicSetters_39.
        /// </summary>
        private class XamlClosure_38
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                // As in the other closures, a null provider skips the root-object step, and the
                // brush is still created and returned.
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        // This uses the same key as the preceding closure, so both brushes get
                        // their colour from the same resource lookup. They are still separate
                        // SolidColorBrush instances.
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // This calls DynamicSetters_39, not the setter of any other closure. Each
                        // closure calls only the setter class nested inside it.
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_38.DynamicSetters_39.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_39
            {
                /// <summary>
                /// The same four-way rule applies: unset clears, a binding binds, a Color is
                /// assigned, and null or any other type throws.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// Another single-brush builder with the same steps. Its setter lives in DynamicSetters_41.
        /// </summary>
        private class XamlClosure_40
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            // The root object is the ResourceDictionary being loaded. The cast
                            // throws if the provider returns a root object of any other type.
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    // The parent push and pop surround only the lookup and the setter call. Code
                    // added between them would also run with this brush as the current parent.
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // The setter runs after ProvideTargetProperty has already been reset to
                        // null, so any binding it makes does not depend on that context field.
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_40.DynamicSetters_41.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_41
            {
                /// <summary>
                /// With an IBinding value, Color is not fixed at build time. It follows the binding
                /// once AvaloniaObjectExtensions.Bind attaches it.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// The same builder pattern again, with setter class DynamicSetters_43 and the same
        /// resource key.
        /// </summary>
        private class XamlClosure_42
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            // RootObject is set only when both p and its IRootObjectProvider are
                            // non-null. Otherwise it is never assigned here.
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        // The lookup's result is used directly. Nothing in Build checks it for
                        // null; only the setter does.
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_42.DynamicSetters_43.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_43
            {
                /// <summary>
                /// A value that is UnsetValueType goes through SetValue with UnsetValue rather than
                /// through the Color property setter. For example, the unset marker clears
                /// ColorProperty instead of throwing.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// Builds one more brush in the same way. Its nested helper is DynamicSetters_45.
        /// </summary>
        private class XamlClosure_44
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        // The service type asked for is IRootObjectProvider. Any other services in
                        // p are left to the context that received p in its constructor.
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // The call passes the brush created in this call. No brush is cached or
                        // reused between calls.
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_44.DynamicSetters_45.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_45
            {
                /// <summary>
                /// The order of the tests matters. If the Color test came first, an IBinding would
                /// fall through to the InvalidCastException throw.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// The same structure as the closures above, with setter class DynamicSetters_47.
        /// </summary>
        private class XamlClosure_46
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    // A push without its pop, for example if the setter throws before PopParent
                    // runs, leaves this brush on the context's parent stack. That context is local
                    // to this call.
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // The value goes straight to the setter, so a failing lookup result
                        // surfaces there as NullReferenceException or InvalidCastException.
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_46.DynamicSetters_47.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_47
            {
                /// <summary>
                /// Both failure branches throw instead of leaving the brush half-set. Build never
                /// returns a brush whose setter failed.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// Another builder for the same key. Its helper is DynamicSetters_49.
        /// </summary>
        private class XamlClosure_48
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        // ProvideValue runs while the brush is the current parent and
                        // ColorProperty is the target. Both are set up just before this call.
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_48.DynamicSetters_49.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_49
            {
                /// <summary>
                /// A Color value is unboxed with an explicit cast. This is reached only after the
                /// `is` test confirms the type, so this cast cannot throw.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// The same build sequence, with setter class DynamicSetters_51.
        /// </summary>
        private class XamlClosure_50
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    // The brush is pushed after it is constructed, so the extension sees a fully
                    // created SolidColorBrush as the parent.
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_50.DynamicSetters_51.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_51
            {
                /// <summary>
                /// When the value is an IBinding, the pattern variable binding holds the typed
                /// reference passed to Bind, so no second cast is needed.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// The same builder as the others, with helper class DynamicSetters_53.
        /// </summary>
        private class XamlClosure_52
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    // The nesting here is the same as in every closure: push, look up, clear the
                    // target, call the setter, pop.
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_52.DynamicSetters_53.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_53
            {
                /// <summary>
                /// The exceptions are thrown with no message. A caller sees only the exception
                /// type: NullReferenceException for null, InvalidCastException for a wrong type.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// Builds a brush from the same key, with setter class DynamicSetters_55.
        /// </summary>
        private class XamlClosure_54
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        // The result of this lookup decides which of the setter's branches runs.
                        // For example, a plain Color ends up in instance.Color.
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_54.DynamicSetters_55.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                return brush;
            }
            // Setter methods
            class DynamicSetters_55
            {
                /// <summary>
                /// As in the other setters, UnsetValueType is tested by type, so any instance of it
                /// takes the clearing branch.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        /// <summary>
        /// The last builder in this group follows the same path, with helper class
        /// DynamicSetters_57.
        /// </summary>
        private class XamlClosure_56
        {
            public static object Build(global::System.IServiceProvider p) 
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                if (p != null)
                    {
                        var rootProvider = p.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        }
                    }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                {
                    context.PushParent(brush);
                    { 
                        var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(){
                        ResourceKey = "_5F9CFB"
                        };
                        context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                        // ProvideValue is bracketed by setting and clearing ProvideTargetProperty.
                        // Moving it outside that bracket would change what target the extension
                        // sees.
                        var value = staticResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_56.DynamicSetters_57.DynamicSetter_1(brush, value);
                    }
                    context.PopParent();
                }
                // The brush is returned after PopParent, so the context's parent stack is back to
                // its starting state when Build returns normally.
                return brush;
            }
            // Setter methods
            class DynamicSetters_57
            {
                /// <summary>
                /// Applies the resolved value to this closure's brush. It follows the same unset,
                /// binding, Color or throw order as every other setter here.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    if (value is global::Avalonia.UnsetValueType)
                     instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                     global::Avalonia.AvaloniaObjectExtensions.Bind(instance, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else {
               if (value is global::Avalonia.Media.Color)
                instance.Color = (global::Avalonia.Media.Color)value;
               else if (value == null) throw new global::System.NullReferenceException();
               else throw new global::System.InvalidCastException();
                    }
                }
            }
        }
    }
}
