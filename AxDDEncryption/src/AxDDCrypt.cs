/*
 * Hosts the DDCrypt ActiveX control in Windows Forms and ties its COM events to an
 * AxDDCryptEventMulticaster. AxHost calls CreateSink to open the event connection and DetachSink
 * to close it, and the cookie field carries the link between the two.
 */
namespace AxDDEncryption {
using System.Windows.Forms;
using DDEncryption;

    /// <summary>
    /// Wrapper control of the DDCrypt ActiveX control. Its events reach AxDDCryptEventMulticaster.
    /// </summary>
    public class AxDDCrypt : AxHost {

        private AxDDCryptEventMulticaster eventMulticaster;

        /// <summary>
        /// Kept so DetachSink can disconnect; null before CreateSink runs and after DetachSink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost finds the COM class by the GUID string of DDCryptClass.
        /// </summary>
        public AxDDCrypt() :
                base(typeof(DDCryptClass).GUID.ToString()) {
        }

        protected override void CreateSink() {
            this.eventMulticaster = new AxDDCryptEventMulticaster(this);
            // Subscribes the multicaster to the control's __DDCrypt event interface.
            this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(__DDCrypt));
        }

        protected override void DetachSink() {
            // The null check lets a second DetachSink, or one with no sink, do nothing.
            if (this.cookie != null) {
                this.cookie.Disconnect();
                this.cookie = null;
            }
        }
    }
}
