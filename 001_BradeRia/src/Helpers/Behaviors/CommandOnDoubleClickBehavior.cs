/*
 * Runs a bound command when the control it is attached to gets a double tap. OnAttached registers
 * the handler and OnDetaching removes it, so the behavior holds the control only while attached.
 * Command and CommandParameter are styled properties and can be bound in XAML.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Xaml.Interactivity;
using System.Windows.Input;

namespace BradeRia.Helpers.Behaviors
{
    /// <summary>
    /// Runs Command with CommandParameter when the control is double-tapped.
    /// </summary>
    public class CommandOnDoubleClickBehavior : Behavior<Control>
    {
        public static readonly StyledProperty<ICommand> CommandProperty =
            AvaloniaProperty.Register<CommandOnDoubleClickBehavior, ICommand>(nameof(Command));

        public static readonly StyledProperty<object> CommandParameterProperty =
            AvaloniaProperty.Register<CommandOnDoubleClickBehavior, object>(nameof(CommandParameter));

        public ICommand Command
        {
            get => GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            // The handler is registered for the routed DoubleTappedEvent. The matching
            // RemoveHandler in OnDetaching takes the same method, so it must stay one named method
            // and not a lambda.
            AssociatedObject?.AddHandler(InputElement.DoubleTappedEvent, OnDoubleTapped);
        }

        protected override void OnDetaching()
        {
            AssociatedObject?.RemoveHandler(InputElement.DoubleTappedEvent, OnDoubleTapped);
            base.OnDetaching();
        }

        private void OnDoubleTapped(object sender, RoutedEventArgs e)
        {
            // A null Command, or one whose CanExecute is false for the current parameter, makes
            // the tap do nothing.
            if (Command?.CanExecute(CommandParameter) == true)
                Command.Execute(CommandParameter);
        }
    }
}
