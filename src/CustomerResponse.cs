namespace Jalriren.Utility
{
    /// <summary>
    /// Representa la respuesta con los datos de un cliente.
    /// </summary>
    public class CustomerResponse
    {
        /// <summary>
        /// Both fields start null; a response carrying only a status leaves Customer null.
        /// </summary>
        private Customer _Customer;
        private Status  _Status=null;

        /// <summary>
        /// Obtiene o establece los datos del cliente.
        /// </summary>
        public Customer Customer
        {
            get { return _Customer; }
            set { _Customer = value; }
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
