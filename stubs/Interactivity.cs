// Stand-in for the Blend SDK interactivity assemblies (System.Windows.Interactivity and
// Microsoft.Expression.Interactions), which no package served here holds. It has only what
// src/presentation.xaml and presentation.xaml.cs use: event triggers attached to an element,
// and an action that applies its option to a storyboard.
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "Microsoft.Expression.Interactivity.Media")]

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        // Registered under another name than Triggers, so that XAML fills the collection that
        // GetTriggers hands out instead of setting the property itself.
        private static readonly DependencyProperty TriggersStoreProperty =
            DependencyProperty.RegisterAttached("TriggersStore", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            TriggerCollection triggers = (TriggerCollection)obj.GetValue(TriggersStoreProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(obj);
                obj.SetValue(TriggersStoreProperty, triggers);
            }
            return triggers;
        }
    }

    /// <summary>
    /// Triggers of one element: each is hooked to that element's event as it is added.
    /// </summary>
    public class TriggerCollection : Collection<EventTrigger>
    {
        private readonly DependencyObject owner;

        internal TriggerCollection(DependencyObject owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, EventTrigger item)
        {
            base.InsertItem(index, item);
            item.Attach(owner);
        }
    }

    public abstract class TriggerAction
    {
        protected internal abstract void Invoke();
    }

    /// <summary>
    /// Runs its actions, in order, each time the element's event named EventName fires.
    /// </summary>
    [ContentProperty("Actions")]
    public class EventTrigger
    {
        public string EventName { get; set; }

        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        internal void Attach(DependencyObject source)
        {
            EventInfo ev = source.GetType().GetEvent(EventName);
            MethodInfo handler = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            ev.AddEventHandler(source, Delegate.CreateDelegate(ev.EventHandlerType, this, handler));
        }

        private void OnEvent(object sender, EventArgs e)
        {
            foreach (TriggerAction action in Actions)
            {
                action.Invoke();
            }
        }
    }
}

namespace Microsoft.Expression.Interactivity.Media
{
    public enum ControlStoryboardOption
    {
        Stop
    }

    public class ControlStoryboardAction : System.Windows.Interactivity.TriggerAction
    {
        public Storyboard Storyboard { get; set; }

        public ControlStoryboardOption ControlStoryboardOption { get; set; }

        protected internal override void Invoke()
        {
            // Stop is the one option that presentation.xaml uses.
            if (ControlStoryboardOption == ControlStoryboardOption.Stop)
            {
                Storyboard.Stop();
            }
        }
    }
}
