using System.Collections.Generic;

namespace Jalriren.Utility
{
    /// <summary>
    /// Representa la respuesta con la lista de comentarios.
    /// </summary>
    public class CommentsResponse
    {
        /// <summary>
        /// Starts null rather than empty; check for null before enumerating.
        /// </summary>
        private List<Comment> _Comments;
        private Status  _Status=null;

        /// <summary>
        /// Obtiene o establece la lista de comentarios.
        /// </summary>
        public List<Comment> Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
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
    
    /// <summary>
    /// Representa la respuesta con el árbol de comentarios.
    /// </summary>
    public class CommentsTreeResponse
    {
        /// <summary>
        /// Holds tree nodes instead of a flat list; both fields start null until assigned.
        /// </summary>
        private List<CommentNode> _CommentNodes;
        private Status _Status;

        /// <summary>
        /// Obtiene o establece los nodos del árbol de comentarios.
        /// </summary>
        public List<CommentNode> CommentNodes
        {
            get { return _CommentNodes; }
            set { _CommentNodes = value; }
        }

        /// <summary>
        /// Obtiene o establece el estado de la respuesta.
        /// </summary>
        public Status Status
        {
            // Status may stay null even when CommentNodes is set, since nothing links the two.
            get { return _Status; }
            set { _Status = value; }
        }
    }
}
