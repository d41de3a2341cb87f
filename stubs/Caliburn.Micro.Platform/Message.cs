// Stand-in for Caliburn.Micro.Message (Caliburn.Micro.Platform): the attached property Message.Attach. The plain form
// "[Event EventName] = [Action MethodName]" (several separated by ';') calls the public method of that name, without
// arguments, on the element's DataContext when the event is raised.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;

namespace Caliburn.Micro
{
    public static class Message
    {
        private static readonly Regex TriggerPattern =
            new Regex(@"^\s*\[\s*Event\s+(?<event>\w+)\s*\]\s*=\s*\[\s*Action\s+(?<action>\w+)\s*(\(\s*\))?\s*\]\s*$", RegexOptions.Compiled);

        public static readonly DependencyProperty AttachProperty =
            DependencyProperty.RegisterAttached("Attach", typeof(string), typeof(Message), new PropertyMetadata(null, OnAttachChanged));

        public static string GetAttach(DependencyObject d) => d.GetValue(AttachProperty) as string;

        public static void SetAttach(DependencyObject d, string attachText) => d.SetValue(AttachProperty, attachText);

        private static void OnAttachChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == e.OldValue || !(e.NewValue is string text) || !(d is FrameworkElement element))
                return;

            foreach (var part in text.Split(';').Where(x => !string.IsNullOrWhiteSpace(x)))
            {
                var match = TriggerPattern.Match(part);
                if (!match.Success)
                    throw new FormatException($"Message.Attach: '{part}' is not of the form [Event Name] = [Action Method].");

                var eventInfo = element.GetType().GetEvent(match.Groups["event"].Value);
                if (eventInfo == null)
                    throw new ArgumentException($"Message.Attach: {element.GetType().Name} has no event {match.Groups["event"].Value}.");

                var actionName = match.Groups["action"].Value;
                var handler = new ActionHandler(element, actionName);
                var invoke = typeof(ActionHandler).GetMethod(nameof(ActionHandler.Handle));
                eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, handler, invoke));
            }
        }

        private class ActionHandler
        {
            private readonly FrameworkElement _element;
            private readonly string _actionName;

            public ActionHandler(FrameworkElement element, string actionName)
            {
                _element = element;
                _actionName = actionName;
            }

            public void Handle(object sender, EventArgs args)
            {
                var target = _element.DataContext;
                if (target == null)
                    return;

                var method = target.GetType().GetMethod(_actionName, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (method == null)
                    throw new MissingMethodException(target.GetType().FullName, _actionName);

                var canExecute = target.GetType().GetProperty("Can" + _actionName, BindingFlags.Public | BindingFlags.Instance);
                if (canExecute != null && canExecute.PropertyType == typeof(bool) && !(bool)canExecute.GetValue(target))
                    return;

                method.Invoke(target, null);
            }
        }
    }
}
