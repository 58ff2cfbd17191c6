/*
 * Runs Activity1 through the workflow runtime inside CalculatorWorkflow, which captures the
 * Invoked result in a static field, and checks the result for each operator applied to 6 and 2.
 * Further tests check that Workflow1's inputs reach its single child, Activity1, and that the
 * runtime's validation rejects an empty operator or a zero Para2 with "/".
 */
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using ActivityLibrary4;
using WorkflowLibrary1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Activity1 in a workflow of the tests' own, with its own Invoked handler in place of Workflow1's modal box.
    /// </summary>
    public sealed class CalculatorWorkflow : SequentialWorkflowActivity
    {
        /// <summary>
        /// This field is thread-static, so each test thread has its own result. The stub runtime
        /// runs the workflow synchronously on the calling thread, so the handler writes to the same
        /// copy the test then reads.
        /// </summary>
        [System.ThreadStatic]
        public static string Result;

        private readonly Activity1 activity = new Activity1();

        public CalculatorWorkflow()
        {
            // Activities rejects inserts while CanModifyActivities is false, so it is opened only
            // for the Add and closed again afterward.
            CanModifyActivities = true;
            activity.Invoked += delegate(object sender, CustomActivityEventArgs e) { Result = e.Result; };
            Activities.Add(activity);
            CanModifyActivities = false;
        }

        /// <summary>
        /// These setters are write-only and named like the argument keys. CreateWorkflow sets them
        /// by name through reflection, and they forward straight to the child activity.
        /// </summary>
        public string Oper { set { activity.Operator = value; } }
        public int Para1 { set { activity.Para1 = value; } }
        public int Para2 { set { activity.Para2 = value; } }
    }

    public class WorkflowTests
    {
        private static WorkflowInstance Create(System.Type workflowType, string oper, int para1, int para2)
        {
            Dictionary<string, object> arguments = new Dictionary<string, object>();
            arguments.Add("Oper", oper);
            arguments.Add("Para1", para1);
            arguments.Add("Para2", para2);
            return new WorkflowRuntime().CreateWorkflow(workflowType, arguments);
        }

        [Theory]
        [InlineData("+", "8")]
        [InlineData("-", "4")]
        [InlineData("*", "12")]
        [InlineData("/", "3")]
        [InlineData("%", null)]
        public void Activity1CalculatesThroughTheRuntime(string oper, string expected)
        {
            // The sentinel tells an Invoked event that never fires apart from one raised with a
            // null result, which the "%" case expects. For example, with 6 and 2, "/" must give
            // "3".
            CalculatorWorkflow.Result = "not raised";
            Create(typeof(CalculatorWorkflow), oper, 6, 2).Start();
            Assert.Equal(expected, CalculatorWorkflow.Result);
        }

        [Fact]
        public void Workflow1BindsItsArgumentsIntoActivity1()
        {
            Workflow1 workflow = new Workflow1();
            workflow.Oper = "*";
            workflow.Para1 = 7;
            workflow.Para2 = 3;
            Activity1 activity = Assert.IsType<Activity1>(Assert.Single(workflow.Activities));
            Assert.Equal("*", activity.Operator);
            Assert.Equal(7, activity.Para1);
            Assert.Equal(3, activity.Para2);
        }

        [Theory]
        [InlineData("", 3, "Operator")]
        [InlineData("/", 0, "Para2")]
        public void RuntimeRefusesWorkflow1ThatFailsValidation(string oper, int para2, string property)
        {
            WorkflowValidationFailedException ex = Assert.Throws<WorkflowValidationFailedException>(
                () => Create(typeof(Workflow1), oper, 6, para2));
            // Exactly one error, not a warning, must name the bad property: an empty operator
            // gives Operator, and "/" with Para2 0 gives Para2.
            ValidationError error = Assert.Single(ex.Errors);
            Assert.Equal(property, error.PropertyName);
            Assert.False(error.IsWarning);
        }
    }
}
