namespace WindowsApplication1.My.Resources
{

    /// <summary>
    ///  Yerelleştirilmiş dizeler vb. aramak için kesin olarak yazılmış bir kaynak sınıfı.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCode(), global::Microsoft.VisualBasic.HideModuleName(), global::Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Bu sınıf tarafından kullanılan ResourceManager örneğini döndürür.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("WindowsApplication1.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        ///   Tüm kaynak aramaları için iş parçacığı geçerli CurrentUICulture özelliğini geçersiz
        ///   kılar.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }
    }
}
