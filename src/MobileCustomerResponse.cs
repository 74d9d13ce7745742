namespace Jalriren.Utility
{
    /// <summary>
    /// Representa la respuesta con los datos de un cliente móvil.
    /// </summary>
    public class MobileCustomerResponse
    {
        /// <summary>
        /// Both fields start null; MobileCustomer may be absent when only a status is returned.
        /// </summary>
        private MobileCustomer _MobileCustomer;
        private Status  _Status;

        /// <summary>
        /// Obtiene o establece los datos del cliente móvil.
        /// </summary>
        public MobileCustomer MobileCustomer
        {
            // Because MobileCustomer derives from Customer, this object carries all the customer
            // data plus the device.
            get { return _MobileCustomer; }
            set { _MobileCustomer = value; }
        }

        /// <summary>
        /// Obtiene o establece el estado de la respuesta.
        /// </summary>
        public Status Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
    }
}
