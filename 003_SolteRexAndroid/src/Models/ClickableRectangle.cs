/*
 * Mutable data holder pairing a RectF with two string identifiers and a column index. Each
 * property only reads or writes its own backing field, with no checks, so the identifiers may be
 * null and the index may be any int.
 */
using System;
using Android.Graphics;

namespace SolteRex.Android.Models
{
    public class ClickableRectangle
    {
        #region Variables
        private RectF _rectangle;
        private String _entryID;
        private String _itemID;
        private int _columnIndex;
        #endregion
        #region Properties
        public RectF Rectangle
        {
            get { return _rectangle; }
            set { _rectangle = value; }
        }

        public string EntryID
        {
            get { return _entryID; }
            set { _entryID = value; }
        }

        public string ItemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }

        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }
        #endregion
    }
}
