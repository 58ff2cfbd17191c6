#pragma warning disable 1591

namespace ActivityLibrary4
{
    partial class Activity1
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "Activity1";
        }
        #endregion
    }
}

#pragma warning restore 1591
