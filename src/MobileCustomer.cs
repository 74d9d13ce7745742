namespace Jalriren.Utility
{
    /// <summary>
    /// Representa los datos de un cliente con su dispositivo.
    /// </summary>
    public class MobileCustomer: Customer
    {
        /// <summary>
        /// Starts null, so a mobile customer may exist without an attached device.
        /// </summary>
        private Device _Device;
        /// <summary>
        /// Obtiene o establece el dispositivo del cliente.
        /// </summary>
        public Device Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

    }
}
