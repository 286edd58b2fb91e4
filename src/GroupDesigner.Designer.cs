// Kode ini dihasilkan oleh alat.
//     Versi Runtime:4.0.30319.42000
//
//     Perubahan pada file ini mungkin menyebabkan perilaku yang salah dan akan hilang jika
//     kode dihasilkan ulang.
// </auto-generated>

namespace Catalog {
    /// <summary>
    ///   Kelas sumber daya bertipe kuat, untuk mencari string yang dilokalkan, dll.
    /// </summary>
    // Kelas ini dibuat secara otomatis oleh kelas StronglyTypedResourceBuilder
    // melalui alat seperti ResGen atau Visual Studio.
    // Untuk menambah atau menghapus anggota, edit file .ResX Anda, lalu jalankan ulang ResGen
    // dengan opsi /str, atau buat ulang proyek VS Anda.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class GroupDesigner {
        
        private static global::System.Resources.ResourceManager categoryHeader;
        
        private static global::System.Globalization.CultureInfo km;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GroupDesigner() {
        }
        
        /// <summary>
        ///   Mengembalikan instans ResourceManager yang di-cache oleh kelas ini.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(categoryHeader, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelviVo.Helper_Classes.MyResource", typeof(GroupDesigner).Assembly);
                    categoryHeader = temp;
                }
                return categoryHeader;
            }
        }
        
        /// <summary>
        ///   Mengganti properti CurrentUICulture thread saat ini untuk semua
        ///   pencarian sumber daya menggunakan kelas sumber daya bertipe kuat ini.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return km;
            }
            set {
                km = value;
            }
        }
    }
}
