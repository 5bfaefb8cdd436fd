namespace WindowsApplication1.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::WindowsApplication1.My.MySettings Settings
        {
            get
            {
                return global::WindowsApplication1.My.MySettings.Default;
            }
        }
    }
}
