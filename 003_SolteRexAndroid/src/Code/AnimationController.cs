/*
 * Slides between two stacked DispatchScheduleItemsView instances to page the dispatch schedule one
 * group or one column at a time. Each public method asks the MainViewModel whether the move is
 * allowed, works out how far the views travel, and hands the matching view-model command to
 * AnimateViews. AnimateViews runs the command, slides the visible view out and the hidden one in,
 * and fades in the tech name list. It then swaps the TopView and BottomView references, so TopView
 * always refers to the view currently on screen.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views.Animations;
using SolteRex.Android.Controls;
using SolteRex.Core.ViewModels;
using MvvmCross.Core.ViewModels;

namespace SolteRex.Android.Code
{
    public class AnimationController
    {
        /// <summary>
        /// Durations are in milliseconds. The fade lasts 25 ms longer than the slides.
        /// </summary>
        const int TRANSLATION_DURATION = 250;
        const int ALPHA_DURATION = 275;

        public AnimationController(MainViewModel ViewModel, DispatchScheduleItemsView View1, DispatchScheduleItemsView View2, DispatchScheduleTechListView TechView)
        {
            VM = ViewModel;
            TopView = View1;
            BottomView = View2;
            TechNameView = TechView;
        }

        private MainViewModel VM { get; set; }

        /// <summary>
        /// The view currently shown. It trades places with BottomView at the end of every
        /// AnimateViews call.
        /// </summary>
        private DispatchScheduleItemsView TopView { get; set; }

        private DispatchScheduleItemsView BottomView { get; set; }

        private DispatchScheduleTechListView TechNameView { get; set; }

        public void SlideToRight()
        {
            if (VM.CanGetPreviousGroup())
            {
                // Example: if the shown indexes are [3,4,5], then count is 3 and first is 3, so
                // the whole view width is travelled. If they are [2,3,4], first is 2, so the views
                // move only two column widths.
                var count = VM.DispatchColumnsDisplayIndexes.Count();
                var first = VM.DispatchColumnsDisplayIndexes[0];

                float toX, fromX;
                if (first >= count) //are we going to the last group
                {
                    toX = TopView.Width;
                    fromX = -BottomView.Width;
                }
                else
                {
                    toX = TopView.ColumnWidth * first;
                    fromX = -(BottomView.ColumnWidth * first);
                }

                AnimateViews(VM.GetPreviousGroupCommand, toX, fromX);

            }
        }

        public void SlideToLeft()
        {
            if (VM.CanGetNextGroup())
            {
                // This is the index of the last assigned column, not a count. Example: with 10
                // columns it is 9. With window 3 and last shown index 5, 9-5=4 is at least 3, so
                // the full width is used. With last index 7, only 2 columns remain, so the views
                // shift two column widths.
                var count = VM.AssignedDispatchcolumns.Count() - 1;
                var windowSize = VM.DispatchColumnsDisplayIndexes.Count();
                var last = VM.DispatchColumnsDisplayIndexes[windowSize - 1];

                float toX, fromX;
                if ((count - last) >= windowSize)
                {
                    toX = -TopView.Width;
                    fromX = BottomView.Width;
                }
                else
                {
                    toX = -(TopView.ColumnWidth * (count - last));
                    fromX = BottomView.ColumnWidth * (count - last);
                }

                AnimateViews(VM.GetNextGroupCommand, toX, fromX);
            }
        }

        /// <summary>
        /// This shifts by exactly one column width in each direction, regardless of window size.
        /// </summary>
        public void SlideOneToRight()
        {
            if (VM.CanGetPreviousIndex())
            {
                float toX = TopView.ColumnWidth;
                float fromX = -BottomView.ColumnWidth;

                AnimateViews(VM.GetPreviousIndexCommand, toX, fromX);
            }
        }

        public void SlideOneToLeft()
        {
            if (VM.CanGetNextIndex())
            {
                float toX = -TopView.ColumnWidth;
                float fromX = BottomView.ColumnWidth;

                AnimateViews(VM.GetNextIndexCommand, toX, fromX);
            }
        }

        private void AnimateViews(MvxCommand command, float toX, float fromX)
        {
            // The hidden view is flagged before the command runs, so any data change the command
            // triggers goes to it rather than to the view about to slide out.
            BottomView.CanUpdateData = true;
            TopView.CanUpdateData = false;
            command.Execute();

            // The outgoing view moves from 0 to toX, and the incoming one moves from fromX back to
            // 0 on the opposite side. FillAfter keeps each view at its end position once the
            // animation stops.
            var transTop = new TranslateAnimation(0, toX, 0, 0);
            var transBottom = new TranslateAnimation(fromX, 0, 0, 0);
            var transAlpha = new AlphaAnimation(0.0f, 1.0f);
            transTop.Duration = TRANSLATION_DURATION;
            transTop.FillAfter = true;
            transBottom.Duration = TRANSLATION_DURATION;
            transBottom.FillAfter = true;
            transAlpha.Duration = ALPHA_DURATION;
            transAlpha.FillAfter = true;

            TopView.StartAnimation(transTop);
            // Raising the incoming view makes it draw over the outgoing one while they overlap.
            BottomView.BringToFront();
            BottomView.StartAnimation(transBottom);
            TechNameView.StartAnimation(transAlpha);

            // After the swap, TopView is the newly shown view. The flags are reset so that only it
            // accepts data until the next animation.
            var temp = BottomView;
            BottomView = TopView;
            TopView = temp;

            BottomView.CanUpdateData = false;
            TopView.CanUpdateData = true;
        }
    }
}
