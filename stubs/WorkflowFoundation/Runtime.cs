// Stand-in for the workflow engine's runtime (System.Workflow.Runtime, System.Workflow.Activities):
// Mono ships those assemblies empty. It runs a workflow synchronously on the caller's thread,
// with no scheduler, persistence or events.
using System.Collections.Generic;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace System.Workflow.Activities
{
    public class SequentialWorkflowActivity : CompositeActivity
    {
        protected internal override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (Activity activity in Activities)
                activity.Execute(executionContext);
            return ActivityExecutionStatus.Closed;
        }
    }
}

namespace System.Workflow.Runtime
{
    public class WorkflowRuntime
    {
        /// <summary>
        /// Sets each named argument on the workflow's public property of that name, then validates
        /// the tree; any error that is not a warning stops it before it runs.
        /// </summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
                workflowType.GetProperty(argument.Key).SetValue(workflow, argument.Value, null);
            ValidationErrorCollection errors = new ValidationErrorCollection();
            Validate(workflow, errors);
            foreach (ValidationError error in errors)
            {
                if (!error.IsWarning)
                    throw new WorkflowValidationFailedException(errors);
            }
            return new WorkflowInstance(workflow);
        }

        private static void Validate(Activity activity, ValidationErrorCollection errors)
        {
            ActivityValidatorAttribute attribute = (ActivityValidatorAttribute)Attribute.GetCustomAttribute(activity.GetType(), typeof(ActivityValidatorAttribute));
            ActivityValidator validator = (ActivityValidator)Activator.CreateInstance(attribute.ValidatorType);
            foreach (ValidationError error in validator.ValidateProperties(new ValidationManager(), activity))
                errors.Add(error);
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                foreach (Activity child in composite.Activities)
                    Validate(child, errors);
            }
        }
    }

    public sealed class WorkflowInstance
    {
        private readonly Activity workflow;

        internal WorkflowInstance(Activity workflow)
        {
            this.workflow = workflow;
        }

        public void Start()
        {
            workflow.Execute(new ActivityExecutionContext());
        }
    }
}
