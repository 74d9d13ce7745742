namespace Jalriren.Utility
{
    /// <summary>
    /// Representa los datos de un juego de un cliente.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// Every numeric field starts at zero, so an unset score, played count or best reads as
        /// zero, not as missing.
        /// </summary>
        private string _IDCustomer;
        /// <summary>
        /// GameCode is a value whose default applies until set; no game code is assigned here.
        /// </summary>
        private GameCode _IDGame;
        private int _Score;
        private int _Played;
        private int _Best;

        /// <summary>
        /// Obtiene o establece el ID del Customer al que está asociado el juego.
        /// </summary>
        public string IDCustomer
        {
            get { return _IDCustomer; }
            set { _IDCustomer = value; }
        }

        /// <summary>
        /// Obtiene o establece el código del juego.
        /// </summary>
        public GameCode IDGame
        {
            get { return _IDGame; }
            set { _IDGame = value; }
        }

        /// <summary>
        /// Obtiene o establece la puntuación del juego.
        /// </summary>
        public int Score
        {
            // Score, Played and Best are independent; nothing keeps Best at or above Score.
            get { return _Score; }
            set { _Score = value; }
        }

        /// <summary>
        /// Obtiene o establece el número de partidas jugadas.
        /// </summary>
        public int Played
        {
            get { return _Played; }
            set { _Played = value; }
        }
        
        /// <summary>
        /// Obtiene o establece el mejor resultado obtenido.
        /// </summary>
        public int Best
        {
            get { return _Best; }
            set { _Best = value; }
        }
    }
}
