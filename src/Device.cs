namespace Jalriren.Utility
{
    /// <summary>
    /// Representa los datos de un dispositivo.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Plain string fields with no validation, so every property may be null or empty until a
        /// caller sets it.
        /// </summary>
        private string _IDCustomer;
        private string _DeviceDescription;
        private string _DeviceOS;
        private string _DeviceUDID;
        /// <summary>
        /// The key is held as given; this class neither checks nor derives it from the UDID.
        /// </summary>
        private string _DeviceKey;

        /// <summary>
        /// Obtiene o establece el ID del Customer al que está asociado el dispositivo.
        /// </summary>
        public string IDCustomer
        {
            get { return _IDCustomer; }
            set { _IDCustomer = value; }
        }

        /// <summary>
        /// Obtiene o establece la descripción del dispositivo.
        /// </summary>
        public string DeviceDescription
        {
            get { return _DeviceDescription; }
            set { _DeviceDescription = value; }
        }

        /// <summary>
        /// Obtiene o establece el sistema operativo del dispositivo.
        /// </summary>
        public string DeviceOS
        {
            get { return _DeviceOS; }
            set { _DeviceOS = value; }
        }

        /// <summary>
        /// Obtiene o establece el identificador único del dispositivo.
        /// </summary>
        public string DeviceUDID
        {
            // Nothing here enforces uniqueness; two Device objects may carry the same UDID.
            get { return _DeviceUDID; }
            set { _DeviceUDID = value; }
        }
        
        /// <summary>
        /// Obtiene o establece la clave del dispositivo.
        /// </summary>
        public string DeviceKey
        {
            get { return _DeviceKey; }
            set { _DeviceKey = value; }
        }
    }
}
