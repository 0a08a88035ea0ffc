/*
 * Implements the __DDCrypt interface in a class that holds the AxDDCrypt instance given to its
 * constructor.
 */
namespace AxDDEncryption {
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using Microsoft.Win32;
using DDEncryption;
    
    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
    /// reach this object only through the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxDDCryptEventMulticaster : DDEncryption.__DDCrypt {
        
        private AxDDCrypt parent;
        
        public AxDDCryptEventMulticaster(AxDDCrypt parent) {
            this.parent = parent;
        }
    }
}
