using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;

namespace Avalonia.Markup.Xaml.XamlIl.Runtime
{
    /// <summary>
    /// The context the hand-kept builders in CompiledAvaloniaXaml run under, in place of the one
    /// Avalonia's XAML compiler emits for each compiled file (that one is named
    /// CompiledAvaloniaXaml.XamlIlContext and is internal to whichever assembly it is emitted in,
    /// so this one must not take that name). Avalonia 11.3 has no type under this name, so it
    /// collides with nothing.
    /// </summary>
    internal static class XamlIlContext
    {
        /// <summary>
        /// Answers the services that StaticResourceExtension and
        /// XamlIlRuntimeHelpers.DeferredTransformationFactoryV2 ask for: the parent stack, the root
        /// object, the target of the value being provided and the base URI. The namespace info
        /// comes from the static providers, anything else from the provider it was made with.
        /// </summary>
        internal sealed class Context<T> : IServiceProvider, IRootObjectProvider, IAvaloniaXamlIlParentStackProvider,
            IProvideValueTarget, IUriContext
        {
            private readonly IServiceProvider? _sp;
            private readonly object[] _staticProviders;
            private readonly List<object> _parents = new();
            public T? RootObject;
            public object? IntermediateRoot;
            public object? ProvideTargetProperty;
            // Always a new scope: completing one taken from the caller's provider could close the
            // name scope of whatever the caller is loading.
            public INameScope AvaloniaNameScope = new NameScope();

            public Context(IServiceProvider? sp, object[] staticProviders, string? baseUri)
            {
                _sp = sp;
                _staticProviders = staticProviders;
                BaseUri = baseUri is null ? null! : new Uri(baseUri);
            }

            public Uri BaseUri { get; set; }

            public void PushParent(object parent) => _parents.Add(parent);

            public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

            public object? GetService(Type serviceType) =>
                serviceType == typeof(INameScope) ? AvaloniaNameScope
                : serviceType.IsInstanceOfType(this) ? this
                : Array.Find(_staticProviders, serviceType.IsInstanceOfType) ?? _sp?.GetService(serviceType);

            /// <summary>
            /// The innermost parent first, then the parents of the provider this context was made
            /// with. A provider without a parent stack (or none at all) ends the chain at the
            /// application, as Avalonia's root service provider does, so a dictionary populated
            /// with a null provider and merged into Application.Resources sees the other
            /// dictionaries merged there.
            /// </summary>
            public IEnumerable<object> Parents => Enumerable.Reverse(_parents).Concat(
                (_sp?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) as IAvaloniaXamlIlParentStackProvider)?.Parents
                ?? (Application.Current is { } app ? new object[] { app } : Array.Empty<object>()));

            object IRootObjectProvider.RootObject => RootObject!;

            object IRootObjectProvider.IntermediateRootObject => IntermediateRoot ?? RootObject!;

            object IProvideValueTarget.TargetObject => _parents.Count > 0 ? _parents[^1] : null!;

            object IProvideValueTarget.TargetProperty => ProvideTargetProperty!;
        }
    }
}
