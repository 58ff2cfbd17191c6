// Stand-in for the workflow engine's component model (System.Workflow.ComponentModel):
// Mono ships those assemblies empty. Only the members this project calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Workflow.ComponentModel.Compiler;

namespace System.Workflow.ComponentModel
{
    public class PropertyMetadata
    {
        internal readonly object DefaultValue;

        public PropertyMetadata(object defaultValue)
        {
            DefaultValue = defaultValue;
        }
    }

    public sealed class DependencyProperty
    {
        internal object DefaultValue;

        public string Name { get; private set; }

        /// <summary>
        /// In this stub propertyType and ownerType are ignored and nothing is recorded, so
        /// registering the same name twice for one owner succeeds; the framework's registry throws
        /// on that.
        /// </summary>
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty { Name = name };
        }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return new DependencyProperty { Name = name, DefaultValue = defaultMetadata.DefaultValue };
        }
    }

    public sealed class ActivityBind
    {
        public string Name { get; set; }
        public string Path { get; set; }

        /// <summary>
        /// Reads Path from the activity named Name, looked for from the bound activity up through its parents.
        /// </summary>
        internal object GetValue(Activity bound)
        {
            for (Activity activity = bound; activity != null; activity = activity.Parent)
            {
                PropertyInfo property = activity.Name == Name ? activity.GetType().GetProperty(Path) : null;
                if (property != null)
                    return property.GetValue(activity, null);
            }
            throw new InvalidOperationException(string.Format("Activity bind '{0}.{1}' finds nothing.", Name, Path));
        }
    }

    public enum ActivityExecutionStatus
    {
        Closed
    }

    public sealed class ActivityExecutionContext
    {
        internal ActivityExecutionContext()
        {
        }
    }

    [ActivityValidator(typeof(ActivityValidator))]
    public class Activity
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        private readonly Dictionary<DependencyProperty, ActivityBind> binds = new Dictionary<DependencyProperty, ActivityBind>();

        public string Name { get; set; }
        public CompositeActivity Parent { get; internal set; }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            ActivityBind bind;
            if (binds.TryGetValue(dependencyProperty, out bind))
                return bind.GetValue(this);
            object value;
            return values.TryGetValue(dependencyProperty, out value) ? value : dependencyProperty.DefaultValue;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            binds[dependencyProperty] = bind;
        }

        public void AddHandler(DependencyProperty dependencyEvent, object value)
        {
            SetValue(dependencyEvent, Delegate.Combine((Delegate)GetValue(dependencyEvent), (Delegate)value));
        }

        public void RemoveHandler(DependencyProperty dependencyEvent, object value)
        {
            SetValue(dependencyEvent, Delegate.Remove((Delegate)GetValue(dependencyEvent), (Delegate)value));
        }

        protected void RaiseGenericEvent<T>(DependencyProperty dependencyEvent, object sender, T e) where T : EventArgs
        {
            EventHandler<T> handler = (EventHandler<T>)GetValue(dependencyEvent);
            if (handler != null)
                handler(sender, e);
        }

        protected internal virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }
    }

    public class CompositeActivity : Activity
    {
        private readonly ActivityCollection activities;

        public CompositeActivity()
        {
            activities = new ActivityCollection(this);
        }

        public Collection<Activity> Activities
        {
            get { return activities; }
        }

        protected internal bool CanModifyActivities { get; set; }

        private sealed class ActivityCollection : Collection<Activity>
        {
            private readonly CompositeActivity owner;

            internal ActivityCollection(CompositeActivity owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, Activity item)
            {
                if (!owner.CanModifyActivities)
                    throw new InvalidOperationException("Activities can't be changed while CanModifyActivities is false.");
                item.Parent = owner;
                base.InsertItem(index, item);
            }
        }
    }
}
