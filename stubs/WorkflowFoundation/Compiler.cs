// Stand-in for the workflow engine's validation types (System.Workflow.ComponentModel.Compiler):
// Mono ships those assemblies empty. Only the members this project calls.
using System.Collections.ObjectModel;

namespace System.Workflow.ComponentModel.Compiler
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityValidatorAttribute : Attribute
    {
        internal readonly Type ValidatorType;

        public ActivityValidatorAttribute(Type validatorType)
        {
            ValidatorType = validatorType;
        }
    }

    public class ValidationManager
    {
    }

    public sealed class ValidationError
    {
        /// <summary>
        /// errorNumber is ignored and not kept here, whereas the framework's ValidationError
        /// exposes it as ErrorNumber.
        /// </summary>
        public ValidationError(string errorText, int errorNumber, bool isWarning, string propertyName)
        {
            ErrorText = errorText;
            IsWarning = isWarning;
            PropertyName = propertyName;
        }

        public string ErrorText { get; private set; }
        public bool IsWarning { get; private set; }
        public string PropertyName { get; private set; }

        public static ValidationError GetNotSetValidationError(string propertyName)
        {
            return new ValidationError(string.Format("Property '{0}' is not set.", propertyName), 0, false, propertyName);
        }
    }

    public sealed class ValidationErrorCollection : Collection<ValidationError>
    {
    }

    /// <summary>
    /// The base validator has no property checks of its own.
    /// </summary>
    public class ActivityValidator
    {
        public virtual ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
        {
            return new ValidationErrorCollection();
        }
    }

    public class WorkflowValidationFailedException : Exception
    {
        public WorkflowValidationFailedException(ValidationErrorCollection errors)
            : base("The workflow failed validation.")
        {
            Errors = errors;
        }

        public ValidationErrorCollection Errors { get; private set; }
    }
}
