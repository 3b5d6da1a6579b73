/*
 * Holds the data handed over for one undo or redo step: lists of indexes and drawing objects, the
 * kind of action and a document ID. Every list field is public and starts empty, so callers fill
 * and read them directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using BelneTo.Objects;
using System.Resources;
using BelneTo.Dialogs;

namespace BelneTo.MainClasses
{
    /// <summary>
    /// Undo&Redo시 정보 전달을 위한 Object
    /// </summary>
    internal class ItiUndoRedoObject : IDisposable, ICloneable
    {
        /// <summary>
        /// Becomes true once Dispose(bool) has released the lists; while it is true, later calls to
        /// Dispose(bool) do nothing.
        /// </summary>
        private bool dispose;
        public List<Int32> _newIndexList = new List<Int32>();
        public List<ItiDrawObject> _newObjList = new List<ItiDrawObject>();
        public List<Int32> _assistIndexList = new List<Int32>();
        public List<ItiDrawObject> _assistObjList = new List<ItiDrawObject>();
        public List<ItiDrawObject> _redo_objects = new List<ItiDrawObject>();


        private UndoRedoState _action;
        public UndoRedoState Action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
            }
        }

        private int _docid;
        public Int32 DocID
        {
            get
            {
                return _docid;
            }
            set
            {
                _docid = value;
            }
        }

        public ItiUndoRedoObject()
        {
            dispose = false;
            // A new object counts as Change until the caller sets Action to another state.
            _action = UndoRedoState.Change;
        }

        ~ItiUndoRedoObject()
        {

        }

        public void Dispose()
        {
            dispose = false;
            // This removes the object from the finalization queue, so the empty finalizer is not
            // run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            // Each list is cleared before its field is set to null; the null checks matter because
            // the public fields may already be null.
            if (!dispose)
            {
                if (_newIndexList != null)
                    _newIndexList.Clear();
                _newIndexList = null;

                if (_newObjList != null)
                    _newObjList.Clear();
                _newObjList = null;

                if (_assistIndexList != null)
                    _assistIndexList.Clear();
                _assistIndexList = null;

                if (_assistObjList != null)
                    _assistObjList.Clear();
                _assistObjList = null;

                if (_redo_objects != null)
                    _redo_objects.Clear();
                _redo_objects = null;

                dispose = true;
            }
        }

        public virtual Object Clone()
        {
            ItiUndoRedoObject Obj = null;
            return Obj;
        }

    }
}
