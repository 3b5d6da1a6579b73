/*
 * Holds the data one undo or redo step carries: the kind of action, a document ID, and lists of
 * drawing objects with their indexes, split into new, assist and redo sets. Dispose(bool) empties
 * and drops every list once, guarded by the dispose flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
	/// <summary>
	/// Undo&Redo 처리시 해야하는 Action 여부를 유지시키는 상수
	/// </summary>
	public enum UndoRedoState
	{
		/// <summary>
		/// Change is the action a new undo/redo object starts with.
		/// </summary>
		Change		= 1,
		ReOrder		= 2,
		Delete		= 3,
		Assist      = 4
	}

	/// <summary>
	/// Undo&Redo시 정보 전달을 위한 Object
	/// </summary>
	internal class ItiUndoRedoObject:  IDisposable, ICloneable
	{
		/// <summary>
		/// Set to true once Dispose(bool) has released the lists, so a second call does nothing.
		/// </summary>
		private bool dispose;

		private UndoRedoState _action;
		private int _docid;

		public UndoRedoState Action{get{return _action;} set{_action=value;}}
		public int DocID{get{return _docid;} set{_docid = value;}}
		/// <summary>
		/// Public fields, so any code holding the object can replace or change these lists; after
		/// Dispose(bool) they are null.
		/// </summary>
		public List<int> _newIndexList = new List<int>();
		public List<BelneTo.Objects.ItiDrawObject> _newObjList =  new List<BelneTo.Objects.ItiDrawObject>();
		
		public List<int> _assistIndexList = new List<int>();
		public List<BelneTo.Objects.ItiDrawObject> _assistObjList = new List<BelneTo.Objects.ItiDrawObject>();

		public List<BelneTo.Objects.ItiDrawObject> _redo_objects = new List<BelneTo.Objects.ItiDrawObject>();


		public ItiUndoRedoObject()
		{
			dispose = false;
			_action = UndoRedoState.Change;
		}
		  
		~ItiUndoRedoObject()
		{
		}
		

		public void Dispose()
		{
			dispose=false;
			GC.SuppressFinalize(this);
		}

		// To Release All:Managed and NOT Managed Resources
		protected virtual void Dispose(bool disposing)
		{
			// Process only if mananged and unmanaged resources have 
			// not been disposed of.
			if (!this.dispose)
			{
                    // Each list is cleared before being set to null, so other code holding the
                    // same list reference also sees it empty.
                    if (this._newIndexList!=null)
                    {
                        this._newIndexList.Clear();
                    }
                    this._newIndexList = null;

                    if (this._newObjList != null)
                    {
                        this._newObjList.Clear();
                    }
                    this._newObjList = null;

                    if (this._assistIndexList != null)
                    {
                        this._assistIndexList.Clear();
                    }
                    this._assistIndexList = null;

                    if (this._assistObjList!=null)
                    {
                        this._assistObjList.Clear();
                    }
                    this._assistObjList = null;

                    if (this._redo_objects!=null)
                    {
                        this._redo_objects.Clear();
                    }
                    this._redo_objects = null;
				
                //set TRUE to dispose so that it will do not release mutiple times.
				dispose = true;
			}
		}


		public virtual object Clone()
		{
			ItiUndoRedoObject target = null;
			return target;
		 }
	}
}
