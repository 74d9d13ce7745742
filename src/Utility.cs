/*
 * Defines plain data holders for awards, badges, memory-game cards, piano keys and the
 * pegged-puzzle tiles, moves, layouts and images. Each class only stores values through get/set
 * properties backed by private fields, with no constructors, validation or logic, so every member
 * starts at its type default until a caller assigns it. Award and Badge share the same identifier,
 * title, photo and timestamp members, and Badge adds an int game key and four int counters.
 * PeggedPuzzle, PeggedPuzzleStart and PeggedPuzzleExpert each combine a list of ints with a list
 * of PeggedTileSolution moves, a Points value and a Time value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;

namespace Jalriren.Utility
{
    /// <summary>
    /// Nothing ties LastUpdate to Created, so callers must set both; an unset one reads as
    /// default(DateTime), which is DateTime.MinValue.
    /// </summary>
    public class Award
    {
        /// <summary>
        /// The identifiers are strings, so an unassigned one is null rather than empty, and nothing
        /// here rejects duplicates or blanks.
        /// </summary>
        private string _ID;
        private string _IDCustomer;
        private string _IDEditor;
        private string _Title;
        private string _Body;
        private string _Photo;
        private DateTime _Created;
        private DateTime _LastUpdate;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string IDCustomer
        {
            get { return _IDCustomer; }
            set { _IDCustomer = value; }
        }
        public string IDEditor
        {
            get { return _IDEditor; }
            set { _IDEditor = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Body
        {
            get { return _Body; }
            set { _Body = value; }
        }
        public string Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }
        public DateTime Created
        {
            get { return _Created; }
            set { _Created = value; }
        }
        public DateTime LastUpdate
        {
            get { return _LastUpdate; }
            set { _LastUpdate = value; }
        }
        
    }

    /// <summary>
    /// Badge has the same shape as Award, with Description in place of Body, plus int members that
    /// start at 0; an unassigned counter therefore can't be told apart from a real 0.
    /// </summary>
    public class Badge
    {
        private string _ID;
        private string _IDCustomer;
        private string _IDEditor;
        /// <summary>
        /// IDGame is an int, unlike the string identifiers beside it, so any comparison between
        /// them needs a conversion by the caller.
        /// </summary>
        private int _IDGame;
        private string _Title;
        private string _Description;
        private string _Photo;
        private int _Points;
        private int _Games;
        private int _Days;
        private int _Best;
        private DateTime _Created;
        private DateTime _LastUpdate;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string IDCustomer
        {
            get { return _IDCustomer; }
            set { _IDCustomer = value; }
        }
        public string IDEditor
        {
            get { return _IDEditor; }
            set { _IDEditor = value; }
        }
        public int IDGame
        {
            get { return _IDGame; }
            set { _IDGame = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }
        public int Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        public int Games
        {
            get { return _Games; }
            set { _Games = value; }
        }
        public int Days
        {
            get { return _Days; }
            set { _Days = value; }
        }
        public int Best
        {
            get { return _Best; }
            set { _Best = value; }
        }
        public DateTime Created
        {
            get { return _Created; }
            set { _Created = value; }
        }
        public DateTime LastUpdate
        {
            get { return _LastUpdate; }
            set { _LastUpdate = value; }
        }

    }

    /// <summary>
    /// Picture keeps the Image reference it is given, so the card and the code that assigned it
    /// share one object, and disposing that Image elsewhere also affects the card.
    /// </summary>
    public class MemoryCard
    {
        private string _ID;
        private Image _Picture;
        private string _Name;
        /// <summary>
        /// Matching is a plain string with no enforced link to another card's ID or Name, so any
        /// pairing rule lives in the code that reads it.
        /// </summary>
        private string _Matching;
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public Image Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Matching
        {
            get { return _Matching; }
            set { _Matching = value; }
        }
        
    }

    /// <summary>
    /// The three Image members are stored by reference, as in MemoryCard, and each stays null until
    /// assigned.
    /// </summary>
    public class PianoKey
    {
        private int _ID;
        private Image _PictureUp;
        private Image _PicturePress;
        private Image _PicturePress2;
        private string _Name;
        /// <summary>
        /// KeySound is a public field rather than a property, so it is null until assigned and any
        /// caller can replace it directly without going through a setter.
        /// </summary>
        public SoundPlayer KeySound;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public Image PictureUp
        {
            get { return _PictureUp; }
            set { _PictureUp = value; }
        }
        public Image PicturePress
        {
            get { return _PicturePress; }
            set { _PicturePress = value; }
        }
        public Image PicturePress2
        {
            get { return _PicturePress2; }
            set { _PicturePress2 = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

    }

    /// <summary>
    /// All three ints start at 0 and are not range-checked, so negative or out-of-range values pass
    /// through unchanged.
    /// </summary>
    public class PeggedTile
    {
        private int _ID;
        private int _Next;
        private int _Move;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int Next
        {
            get { return _Next; }
            set { _Next = value; }
        }
        public int Move
        {
            get { return _Move; }
            set { _Move = value; }
        }
        
    }

    /// <summary>
    /// Nothing checks that Start, Over and End differ from one another or fall within any list of
    /// tiles.
    /// </summary>
    public class PeggedTileSolution
    {
        private int _ID;
        private int _Start;
        private int _Over;
        private int _End;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int Start
        {
            get { return _Start; }
            set { _Start = value; }
        }
        public int Over
        {
            get { return _Over; }
            set { _Over = value; }
        }
        public int End
        {
            get { return _End; }
            set { _End = value; }
        }
    }

    /// <summary>
    /// listTile and listTileSolution start null, so reading Count before assignment throws
    /// NullReferenceException. The setters keep the caller's List instance, so later edits made
    /// through either reference are seen by both.
    /// </summary>
    public class PeggedPuzzle
    {
        private PeggedPuzzleType _Type;
        private List<int> _listTile;
        private List<PeggedTileSolution> _listTileSolution;
        private int _Points;
        private int _Time;
        /// <summary>
        /// Type holds a PeggedPuzzleType value, which is the only member whose type sets this class
        /// apart from PeggedPuzzleStart and PeggedPuzzleExpert.
        /// </summary>
        public PeggedPuzzleType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        public List<int> listTile
        {
            get { return _listTile; }
            set { _listTile = value; }
        }
        public List<PeggedTileSolution> listTileSolution
        {
            get { return _listTileSolution; }
            set { _listTileSolution = value; }
        }
        public int Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
    }

    /// <summary>
    /// PeggedPuzzleStart mirrors PeggedPuzzle member for member, differing only in the type of
    /// Type. Because no base class or interface is shared, code that handles both needs separate
    /// paths or must copy the fields across.
    /// </summary>
    public class PeggedPuzzleStart
    {
        private PeggedPuzzleTypeStart _Type;
        private List<int> _listTile;
        private List<PeggedTileSolution> _listTileSolution;
        private int _Points;
        private int _Time;
        public PeggedPuzzleTypeStart Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        public List<int> listTile
        {
            get { return _listTile; }
            set { _listTile = value; }
        }
        public List<PeggedTileSolution> listTileSolution
        {
            get { return _listTileSolution; }
            set { _listTileSolution = value; }
        }
        public int Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
    }

    /// <summary>
    /// PeggedPuzzleExpert mirrors PeggedPuzzle as well, with a PeggedPuzzleTypeExpert Type; its
    /// lists also start null and are shared by reference once assigned.
    /// </summary>
    public class PeggedPuzzleExpert
    {
        private PeggedPuzzleTypeExpert _Type;
        private List<int> _listTile;
        private List<PeggedTileSolution> _listTileSolution;
        private int _Points;
        private int _Time;
        public PeggedPuzzleTypeExpert Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        public List<int> listTile
        {
            get { return _listTile; }
            set { _listTile = value; }
        }
        public List<PeggedTileSolution> listTileSolution
        {
            get { return _listTileSolution; }
            set { _listTileSolution = value; }
        }
        public int Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
    }

    /// <summary>
    /// File and Name are plain strings. Nothing here opens the file or checks that it exists, so a
    /// wrong path only fails in the code that loads it.
    /// </summary>
    public class PeggedPuzzleImage
    {
        private int _ID;
        private string _File;
        private string _Name;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string File
        {
            get { return _File; }
            set { _File = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        
    }

}
