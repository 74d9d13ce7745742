using System.Collections.Generic;

namespace Jalriren.Utility
{
    /// <summary>
    /// Representa la respuesta con la lista de premios.
    /// </summary>
    public class AwardResponse
    {
        /// <summary>
        /// Both fields start null, so a response may carry a status with no award list, or neither.
        /// </summary>
        private List<Award> _Awards = null;
        private Status  _Status = null;

        /// <summary>
        /// Obtiene o establece la lista de premios.
        /// </summary>
        public List<Award> Awards
        {
            get { return _Awards; }
            set { _Awards = value; }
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
