/*
 * Turns three command-line arguments into Workflow1's named inputs, then creates and starts it
 * through the runtime. It prints each validation error's text to standard error and exits with 1,
 * or exits with 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using WorkflowLibrary1;

namespace WorkflowHost
{
    /// <summary>
    /// Runs Workflow1 with "Para1 Oper Para2" from the command line, e.g. 6 / 3.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // A missing or non-numeric argument throws here, outside the try, so it never produces
            // exit code 1.
            parameters.Add("Para1", int.Parse(args[0]));
            parameters.Add("Oper", args[1]);
            parameters.Add("Para2", int.Parse(args[2]));
            try
            {
                new WorkflowRuntime().CreateWorkflow(typeof(Workflow1), parameters).Start();
            }
            catch (WorkflowValidationFailedException ex)
            {
                foreach (ValidationError error in ex.Errors)
                    Console.Error.WriteLine(error.ErrorText);
                return 1;
            }
            return 0;
        }
    }
}
