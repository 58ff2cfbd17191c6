/*
 * Carries Activity1's result text to Invoked handlers; null for an unmatched operator.
 */
using System;

namespace ActivityLibrary4
{
    public class CustomActivityEventArgs : EventArgs
    {
        private string result;
        public string Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
