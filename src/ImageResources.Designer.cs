    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class ImageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ImageResources() {
        }
        
        /// <summary>
        ///   Devuelve la instancia de ResourceManager almacenada en caché utilizada por esta clase.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager GetResourceManager() {
            if ((resourceMan == null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lorbenia.Zep.GalnoVex.Recursos", typeof(ImageResources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
        
        /// <summary>
        ///   Devuelve la referencia CultureInfo de la configuración actual de la cultura
        ///   para las búsquedas de recursos mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo GetResourceCulture() {
            return resourceCulture;
        }
        
        /// <summary>
        ///   Reemplaza la propiedad CurrentUICulture del subproceso actual para las búsquedas de recursos
        ///   mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static void SetResourceCulture(global::System.Globalization.CultureInfo culture) {
            resourceCulture = culture;
        }
        
        internal static global::System.Drawing.Bitmap Error64() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("cancel", resourceCulture)));
        }
        
        internal static global::System.Drawing.Bitmap GetDeleteImage() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("clear", resourceCulture)));
        }
        
        internal static global::System.Drawing.Bitmap GetLogo() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("lorbenia", resourceCulture)));
        }
        
        internal static global::System.Drawing.Bitmap Ok64() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("docsig.small", resourceCulture)));
        }
        
        internal static global::System.Drawing.Bitmap Settings() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("IconoCerCA", resourceCulture)));
        }
        
        internal static global::System.Drawing.Bitmap Help() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("PantallaSplash", resourceCulture)));
        }
        
        internal static global::System.Drawing.Bitmap GetAddImage() {
            return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject("sign.small", resourceCulture)));
        }
    }
