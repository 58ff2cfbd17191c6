/*
 * Defines a workflow activity that applies one of four arithmetic operators to two integer
 * properties and reports the result through an event. The properties and the event live in the
 * dependency property store, so the designer can show and serialize them. CustomActivityValidator
 * is attached for design-time checks. Execute computes the result text, raises Invoked, then
 * closes the activity in one step.
 */
using System;
using System.ComponentModel;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace ActivityLibrary4
{
    [ActivityValidator(typeof(CustomActivityValidator))]
    public partial class Activity1 : Activity
    {
        /// <summary>
        /// Defaults to 0. With Para2's default of 10 and Operator's "+", an unconfigured activity
        /// reports "10".
        /// </summary>
        public static DependencyProperty Para1Property = DependencyProperty.Register("Para1", typeof(int), typeof(Activity1), new PropertyMetadata(0));

        [Description("整型数字")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Para1
        {
            get { return ((int)(base.GetValue(Activity1.Para1Property))); }
            set { base.SetValue(Activity1.Para1Property, value); } 
        }

        public static DependencyProperty Para2Property = DependencyProperty.Register("Para2", typeof(int), typeof(Activity1), new PropertyMetadata(10));

        [Description("整型数字")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Para2
        {
            get { return ((int)(base.GetValue(Activity1.Para2Property))); }
            set { base.SetValue(Activity1.Para2Property, value); }
        }

        public static DependencyProperty OperatorProperty = DependencyProperty.Register("Operator", typeof(string), typeof(Activity1), new PropertyMetadata("+"));

        [Description("运算符")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Operator
        {
            get { return ((string)(base.GetValue(Activity1.OperatorProperty))); }
            set { base.SetValue(Activity1.OperatorProperty, value); }
        }

        /// <summary>
        /// Handlers are stored under this key instead of a delegate field, and Execute passes the
        /// same key to RaiseGenericEvent.
        /// </summary>
        public static DependencyProperty InvokedEvent = DependencyProperty.Register("Invoked", typeof(EventHandler<CustomActivityEventArgs>), typeof(Activity1));
        public event EventHandler<CustomActivityEventArgs> Invoked
        {
            add
            {
                base.AddHandler(InvokedEvent, value);
            }
            remove
            {
                base.RemoveHandler(InvokedEvent, value);
            }
        }


        public Activity1()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CustomActivityEventArgs e = new CustomActivityEventArgs();

            // Operator matching is exact and case-sensitive. Any other string leaves Result null,
            // yet Invoked is still raised. Division truncates toward zero, so 7 and 2 give "3". A
            // zero divisor yields the validator's message instead of throwing.
            if (Operator == "+")
                e.Result = (Para1 + Para2).ToString();
            else if (Operator == "-")
                e.Result = (Para1 - Para2).ToString();
            else if (Operator == "*")
                e.Result = (Para1 * Para2).ToString();
            else if (Operator == "/")
                e.Result = Para2 == 0 ? CustomActivityValidator.ZeroDivisorMessage : (Para1 / Para2).ToString();
            RaiseGenericEvent<CustomActivityEventArgs>(InvokedEvent, this, e);
            // Returning Closed finishes the activity synchronously, after the handlers have run.
            return ActivityExecutionStatus.Closed;
        }

    }
}
