/*
 * Design-time checks for Activity1. The base validation runs first, then Operator must be
 * non-empty and Para2 must be nonzero.
 */
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;

namespace ActivityLibrary4
{
    public class CustomActivityValidator : ActivityValidator
    {
        internal const string ZeroDivisorMessage = "除数不能为0";

        public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
        {
            ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
            Activity1 activity = obj as Activity1;
            if (activity != null)
            {
                if (string.IsNullOrEmpty(activity.Operator))
                {
                    errors.Add(ValidationError.GetNotSetValidationError(Activity1.OperatorProperty.Name));
                }
                if (activity.Para2==0)
                {
                    // Error number 1, flagged as an error, not a warning. It applies whatever
                    // Operator is chosen and reuses the text Execute returns on zero division.
                    errors.Add(new ValidationError(ZeroDivisorMessage, 1, false, Activity1.Para2Property.Name));
                 }
            }
            return errors;
        }
    }
}
