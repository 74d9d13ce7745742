namespace Jalriren.Utility
{
    /// <summary>
    /// Representa los datos de un juego y las posiciones del cliente en los rankings.
    /// </summary>
    public class LocalGame
    {
        private GameCode _IDGame;
        private int _Score;
        private int _Played;
        private int _Best;

        /// <summary>
        /// The Game-prefixed fields hold values within one game, while the unprefixed ones hold
        /// overall ranking positions.
        /// </summary>
        private int _GameScore;
        /// <summary>
        /// Decimal rather than int because this is an average, not a position; it stays zero until
        /// assigned.
        /// </summary>
        private decimal _GameAverage;
        private int _GamePlayed;
        private int _GameBest;

        /// <summary>
        /// Obtiene o establece un ID único para cada registro en la base de datos y para cada juego posible.
        /// </summary>
        public GameCode IDGame
        {
            get { return _IDGame; }
            set { _IDGame = value; }
        }

        /// <summary>
        /// Obtiene o establece la posición del cliente en el ranking general respecto a la media del resto de juegos.
        /// </summary>
        public int Score
        {
            // Unlike Game.Score, this is a ranking position, so a smaller number means a better
            // place, and zero means unset.
            get { return _Score; }
            set { _Score = value; }
        }

        /// <summary>
        ///  Obtiene o establece la posición del cliente en el ranking general respecto al número de partidas jugadas en todos los juegos.
        /// </summary>
        public int Played
        {
            get { return _Played; }
            set { _Played = value; }
        }

        /// <summary>
        /// Obtiene o establece la posición del cliente en el ranking general respecto al mejor resultado obtenido en todos los juegos.
        /// </summary>
        public int Best
        {
            get { return _Best; }
            set { _Best = value; }
        }

        /// <summary>
        /// Obtiene o establece la posición del cliente en el ranking del juego respecto a la media del resto de juegos.
        /// </summary>
        public int GameScore
        {
            // Positions here are not checked for range; a caller may store zero or negative
            // values.
            get { return _GameScore; }
            set { _GameScore = value; }
        }

        /// <summary>
        /// Obtiene o establece la media de aciertos respecto al total de intentos dentro de cada juego.
        /// </summary>
        public decimal GameAverage
        {
            get { return _GameAverage; }
            set { _GameAverage = value; }
        }

        /// <summary>
        /// Obtiene o establece la posición del cliente en el ranking del juego respecto al número de partidas jugadas en ese juego.
        /// </summary>
        public int GamePlayed
        {
            get { return _GamePlayed; }
            set { _GamePlayed = value; }
        }

        /// <summary>
        /// Obtiene o establece la posición del cliente en el ranking del juego respecto al mejor resultado obtenido en ese juego.
        /// </summary>
        public int GameBest
        {
            get { return _GameBest; }
            set { _GameBest = value; }
        }
    }
}
