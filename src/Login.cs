namespace Jalriren.Utility
{
    /// <summary>
    /// Representa los datos de acceso de un usuario.
    /// </summary>
    public class Login
    {
        /// <summary>
        /// All three fields start null; nothing here requires a non-empty username or password.
        /// </summary>
        private string _username;
        private string _password;
        private string _key;

        /// <summary>
        /// Obtiene o establece el usuario que utiliza para logarse en la aplicación.
        /// </summary>
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Obtiene o establece la clave de usuario con la cual el usuario accede a la aplicación.
        /// </summary>
        public string password
        {
            // The password is kept exactly as assigned, with no hashing or trimming in this class.
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Obtiene o establece la clave de identificación.
        /// </summary>
        public string key
        {
            // Separate from the password; a caller may fill either one or both.
            get { return _key; }
            set { _key = value; }
        }
      }
}
