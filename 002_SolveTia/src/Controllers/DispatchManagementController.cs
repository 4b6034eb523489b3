using SolveTia.Models;
using System;
using System.Collections.Generic;

namespace SolveTia.Controllers
{
    public class DispatchManagementController
    {
        protected const int MAX_OVERLAP_COLUMNS = 5;        // must be 1 to 5 (Adjust layout code accordingly!)
        protected const int MINIMUM_ITEM_HEIGHT = 60;       // the minimum display height in points/pixels across all platforms; represents 1 hour accross 24 hour scroll
        protected const int MINIMUM_PRIORITYPANE_HEIGHT = 10;       // the minimum display height in points/pixels

        public static void CalculateScheduleColumnCoordinates(DispatchScheduleModel model, decimal ScreenWidth, decimal MinColumnWidth)
        {
            // calculate the maximum number of columns that can fit on each page (of the MinColumnWidth, rounded down)
            int columns = Math.Max(1, (int)Math.Floor(ScreenWidth / MinColumnWidth));

            // calculate the width remainder after the min columns fit on the page
            decimal widthRemainder = ScreenWidth - (MinColumnWidth * columns);

            // calculate the default column width (adding the remainder evenly to all columns)
            decimal columnWidth = MinColumnWidth + (widthRemainder / columns);

            // assign values to the model
            model.MaxColumnsPerPage = columns;

            foreach (DispatchScheduleColumnModel column in model.Columns)
            {
                column.ColumnWidth = columnWidth;
            }
       }

        public static void Calculate(DispatchScheduleModel model)
        {
            foreach (DispatchScheduleColumnModel column in model.Columns)
            {
                if (column.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Assigned)
                {
                    Calculate(column);
                }
            }
        }

        private static void Calculate(DispatchScheduleColumnModel model)
        {
            List<OverlapGroup> _groups = new List<OverlapGroup>();
            OverlapGroup _currentGroup = null;

            #region Init Groups<OverlapColumnGroup<Item>>

            // Init Groups<OverlapColumnGroup<Item>>
            foreach (DispatchScheduleItemModel _item in model.Items)
            {
                // check if currentgroup is assigned
                if (_currentGroup == null)
                {
                    // create a new group and column as needed
                    _currentGroup = CreateNewGroup(_item);

                    // add group to groups
                    _groups.Add(_currentGroup);
                }
                else
                {
                    // currentGroup exists, check if current object overlaps in the currentGroup
                    if (DoesObjectOverlapInGroup(_item, _currentGroup))
                    {
                        // go to next column
                        FitItemIntoOverlapGroup(_item, _currentGroup);
                    }
                    else // does not overlap in group
                    {
                        // create a new group and column as needed
                        _currentGroup = CreateNewGroup(_item);

                        // add group to groups
                        _groups.Add(_currentGroup);
                    }
                }
            }
            #endregion

            // calculate coordinates for all item rectangles
            CalculateItemCoordinates(_groups);
        }

        private static void CalculateItemCoordinates(List<OverlapGroup> groups)
        {
            #region X,Y,Width,Height of Rects
            // use groups to calculate screen coordinates
            foreach (OverlapGroup _group in groups)
            {
                int _columnCounter = 0;
                int _columnCount = _group.Columns.Count;

                foreach (OverlapColumn _column in _group.Columns)
                {
                    foreach (OverlapColumnGroup _columnGroup in _column.Groups)
                    {
                        foreach (DispatchScheduleItemModel _item in _columnGroup.Items)
                        {
                            _item.Rect = new RectangleModel();

                            #region X and Width
                            // X and width depend on the column count and the column index
                            switch (_columnCount)
                            {
                                case 1:
                                    _item.Rect.X = 0;
                                    _item.Rect.Width = 100;
                                    break;
                                case 2:
                                    switch (_columnCounter)
                                    {
                                        case 0:
                                            _item.Rect.X = 0;
                                            break;
                                        case 1:
                                            _item.Rect.X = 50;
                                            break;
                                    }
                                    _item.Rect.Width = 50;
                                    break;
                                case 3:
                                    switch (_columnCounter)
                                    {
                                        case 0:
                                            _item.Rect.X = 0;
                                            _item.Rect.Width = 33;
                                            break;
                                        case 1:
                                            _item.Rect.X = 33;
                                            _item.Rect.Width = 33;
                                            break;
                                        case 2:
                                            _item.Rect.X = 66;
                                            _item.Rect.Width = 34;
                                            break;
                                    }
                                    break;
                                case 4:
                                    switch (_columnCounter)
                                    {
                                        case 0:
                                            _item.Rect.X = 0;
                                            break;
                                        case 1:
                                            _item.Rect.X = 25;
                                            break;
                                        case 2:
                                            _item.Rect.X = 50;
                                            break;
                                        case 3:
                                            _item.Rect.X = 75;
                                            break;
                                    }
                                    _item.Rect.Width = 25;
                                    break;
                                case 5:
                                    switch (_columnCounter)
                                    {
                                        case 0:
                                            _item.Rect.X = 0;
                                            break;
                                        case 1:
                                            _item.Rect.X = 20;
                                            break;
                                        case 2:
                                            _item.Rect.X = 40;
                                            break;
                                        case 3:
                                            _item.Rect.X = 60;
                                            break;
                                        case 4:
                                            _item.Rect.X = 80;
                                            break;
                                    }
                                    _item.Rect.Width = 20;
                                    break;
                            }
                            #endregion

                            #region Y and Height
                            //Calculate the Y, position on the y axis
                            _item.Rect.Y = YPositionFromDateTime(_item.StartDateTime);

                            // get potential new height in pixels
                            int _newHeight = EndYPosition(_item) - _item.Rect.Y;

                            // ensure the end priority pane is completely on the item
                            if (_newHeight < MINIMUM_PRIORITYPANE_HEIGHT)
                            {
                                _item.PriorityPaneHeight = MINIMUM_PRIORITYPANE_HEIGHT;
                            }
                            else
                            {
                                _item.PriorityPaneHeight = _newHeight;
                            }

                            // ensure the item has a minimum height
                            if (_newHeight < MINIMUM_ITEM_HEIGHT)
                            {
                                _item.Rect.Height = MINIMUM_ITEM_HEIGHT;
                            }
                            else
                            {
                                _item.Rect.Height = _newHeight;
                            }
                            #endregion
                        }
                    }

                    _columnCounter += 1;
                }
            }
            #endregion
        }

        private static int YPositionFromDateTime(DateTime value)
        {
            int _hourPoints = value.Hour * MINIMUM_ITEM_HEIGHT;
            return value.Minute + _hourPoints;
        }
        // an item that ends on a later day than it starts ends at midnight (24:00)
        private static int EndYPosition(DispatchScheduleItemModel item)
        {
            return item.EndDateTime.Date > item.StartDateTime.Date ? 24 * MINIMUM_ITEM_HEIGHT : YPositionFromDateTime(item.EndDateTime);
        }
        private static void FitItemIntoOverlapGroup(DispatchScheduleItemModel item, OverlapGroup group)
        {
            // iterate each column in group
            foreach (OverlapColumn _column in group.Columns)
            {
                // check if any groups in column overlap with item
                if (!DoesObjectOverlapInColumn(item, _column))
                {
                    // iterate each columngroup
                    foreach (OverlapColumnGroup _columnGroup in _column.Groups)
                    {
                        // check if item overlaps in columngroup
                        if (!DoesObjectOverlapInColumnGroup(item, _columnGroup))
                        {
                            _columnGroup.Items.Add(item);
                            return;
                        }
                    }
                }
            }

            // if we reach this point we have not exited the method yet
            // if group.Columns count is less than the maximum, add a new column
            if (group.Columns.Count < MAX_OVERLAP_COLUMNS)
            {
                group.Columns.Add(CreateNewColumn(item));
            }
            else
            {
                // otherwise place the item in the last column so it is still shown
                group.Columns[group.Columns.Count - 1].Groups[0].Items.Add(item);
            }
        }

        private static OverlapGroup CreateNewGroup(DispatchScheduleItemModel model)
        {
            // create a new group
            OverlapGroup _group = new OverlapGroup();

            // call CreateNewColumn to populate the group.Columns
            _group.Columns.Add(CreateNewColumn(model));

            return _group;
        }

        private static OverlapColumn CreateNewColumn(DispatchScheduleItemModel model)
        {
            OverlapColumn _column = new OverlapColumn();
            OverlapColumnGroup columngroup = new OverlapColumnGroup();

            // add the item to a new column group
            columngroup.Items.Add(model);

            _column.Groups.Add(columngroup);

            return _column;
        }


        #region Check for Overlaps
        private static bool DoesObjectOverlapInGroup(DispatchScheduleItemModel obj, OverlapGroup group)
        {
            // iterate each column in group
            foreach (OverlapColumn _column in group.Columns)
            {
                if (DoesObjectOverlapInColumn(obj, _column))
                {
                    return true;
                }
            }

            // no overlap found
            return false;
        }

        private static bool DoesObjectOverlapInColumn(DispatchScheduleItemModel obj, OverlapColumn column)
        {
            // iterate each OverlapColumnGroup
            foreach (OverlapColumnGroup _columnGroup in column.Groups)
            {
                // determine if item overlaps any other item in column group
                if (DoesObjectOverlapInColumnGroup(obj, _columnGroup))
                {
                    return true;
                }
            }

            // no overlap found
            return false;
        }

        private static bool DoesObjectOverlapInColumnGroup(DispatchScheduleItemModel obj, OverlapColumnGroup columngroup)
        {
            // iterate each item in columngroup
            foreach (DispatchScheduleItemModel _item in columngroup.Items)
            {
                // determine if item overlaps any other item in column group
                if (DoObjectsOverlap(obj, _item))
                {
                    return true;
                }
            }

            // no overlap found
            return false;
        }

        private static bool DoObjectsOverlap(DispatchScheduleItemModel obj1, DispatchScheduleItemModel obj2)
        {
            int _initialStart = YPositionFromDateTime(obj1.StartDateTime);
            int _initialEnd = EndYPosition(obj1);
            int _checkStart = YPositionFromDateTime(obj2.StartDateTime);
            int _checkEnd = EndYPosition(obj2);

            // adjust end values for MinimumItemHeight
            if ((_initialEnd - _initialStart) < MINIMUM_ITEM_HEIGHT)
            {
                _initialEnd = _initialStart + MINIMUM_ITEM_HEIGHT;
            }

            // adjust end values for MinimumItemHeight
            if ((_checkEnd - _checkStart) < MINIMUM_ITEM_HEIGHT)
            {
                _checkEnd = _checkStart + MINIMUM_ITEM_HEIGHT;
            }

            // determine if ranges overlap
            if ((_initialEnd > _checkStart) && (_checkEnd > _initialStart))
            {
                return true;
            }

            return false;
        }
        #endregion

        protected class OverlapGroup
        {
            public List<OverlapColumn> Columns { get { return _columns; } set { _columns = value; } }

            private List<OverlapColumn> _columns = new List<OverlapColumn>();
        }

        protected class OverlapColumn
        {
            public List<OverlapColumnGroup> Groups { get { return _groups; } set { _groups = value; } }

            private List<OverlapColumnGroup> _groups = new List<OverlapColumnGroup>();
        }

        protected class OverlapColumnGroup
        {
            public List<DispatchScheduleItemModel> Items { get { return _items; } set { _items = value; } }

            private List<DispatchScheduleItemModel> _items = new List<DispatchScheduleItemModel>();
        }

    }
    // end of class
}
