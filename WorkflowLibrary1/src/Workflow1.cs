/*
 * Runs a single child activity whose operator and two integer operands are bound by name to this
 * workflow's Oper, Para1 and Para2 properties, and shows the result the child reports through its
 * Invoked event in a message box.
 */
namespace WorkflowLibrary1
{
    using ActivityLibrary4;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    public sealed partial class Workflow1 : SequentialWorkflowActivity
    {
        public Workflow1()
        {
            this.InitializeComponent();
        }

        private string oper;
        private int para1;
        private int para2;
        private Activity1 activity11;

        /// <summary>
        /// Each bind's Path must match a public property name and its Name this workflow's Name, or
        /// the binding fails to resolve.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind operBind = new ActivityBind();
            ActivityBind para1Bind = new ActivityBind();
            ActivityBind para2Bind = new ActivityBind();
            this.activity11 = new Activity1();
            this.activity11.Name = "activity11";
            operBind.Name = "Workflow1";
            operBind.Path = "Oper";
            para1Bind.Name = "Workflow1";
            para1Bind.Path = "Para1";
            para2Bind.Name = "Workflow1";
            para2Bind.Path = "Para2";
            this.activity11.Invoked += new System.EventHandler<CustomActivityEventArgs>(this.activity11_Invoked);
            this.activity11.SetBinding(Activity1.OperatorProperty, operBind);
            this.activity11.SetBinding(Activity1.Para1Property, para1Bind);
            this.activity11.SetBinding(Activity1.Para2Property, para2Bind);
            this.Activities.Add(this.activity11);
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }

        public string Oper
        {
            get
            {
                return this.oper;
            }

            set
            {
                this.oper = value;
            }
        }

        public int Para1
        {
            get
            {
                return this.para1;
            }

            set
            {
                this.para1 = value;
            }
        }

        public int Para2
        {
            get
            {
                return this.para2;
            }

            set
            {
                this.para2 = value;
            }
        }

        /// <summary>
        /// MessageBox.Show is modal, so this waits until the box is dismissed.
        /// </summary>
        private void activity11_Invoked(object sender, CustomActivityEventArgs e)
        {
            MessageBox.Show(e.Result);
        }
    }
}
