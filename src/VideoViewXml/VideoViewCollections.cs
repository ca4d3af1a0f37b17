/*
 * Builds the screen layouts of a multi-camera viewer: each layout style becomes a VideoView
 * holding numbered VideoPanel slots, and every slot stores start and end X and Y as fractions from
 * 0 to 1, so a layout's slots tile the unit square. GetVideoView is the one place layouts are
 * made, placing rectangles by hand for the big-plus-minis and spot styles and handing even grids
 * to GetNxNVideoView. The slot-count and best-fit helpers call GetVideoView instead of keeping
 * layouts of their own. No state is kept between calls, so each call returns newly created view
 * and panel objects. GetDefaultVideoViewName gives a separate display label per style.
 */
using System;

namespace VideoViewXml
{
    /// <summary>
    /// Holds only static methods and no fields, so callers may change a returned view without
    /// affecting later calls.
    /// </summary>
    public class VideoViewCollections
    {
        /// <summary>
        /// The count comes from the enum's underlying value, not from a list of styles. It equals
        /// the number of styles only while the counted members take consecutive values from zero
        /// and view1s16 remains the last of them.
        /// </summary>
        public static int GetNumOfViewStyles()
        {
            // The viewer's styles, view1x1 to view1s16: NONE and the older styles declared after
            // view1s16, which only stored views are moved from, are left out of the count.
            return ((int)VideoViewStyles.Style.view1s16 + 1);
        }

        /// <summary>
        /// Returns the label shown for a style. It is separate from the Name that GetVideoView
        /// writes into the view, so the 2x3 style reads "2x3 view" here but "2*3" on the built
        /// view.
        /// </summary>
        public static string GetDefaultVideoViewName(VideoViewStyles.Style style)
        {
            switch (style)
            {
                case VideoViewStyles.Style.view1b5m:
                    return "6 cam view A";

                case VideoViewStyles.Style.view2b4m:
                    return "6 cam view B";

                case VideoViewStyles.Style.view1b3m:
                    return "4 cam view";

                case VideoViewStyles.Style.view1b11m:
                    return "12 cam view";

                case VideoViewStyles.Style.view1x1:
                    return "1x1 view";

                case VideoViewStyles.Style.view5x7:
                    return "5x7 view";

                case VideoViewStyles.Style.view2x2:
                    return "2x2 view";

                case VideoViewStyles.Style.view2x3:
                    return "2x3 view";

                case VideoViewStyles.Style.view7x9:
                    return "7x9 view";

                case VideoViewStyles.Style.view3x3:
                    return "3x3 view";

                case VideoViewStyles.Style.view4x4:
                    return "4x4 view";

                case VideoViewStyles.Style.view5x5:
                    return "5x5 view";

                case VideoViewStyles.Style.view6x6:
                    return "6x6 view";

                case VideoViewStyles.Style.view7x7:
                    return "7x7 view";

                case VideoViewStyles.Style.view6x8:
                    return "6x8 view";

                case VideoViewStyles.Style.view8x8:
                    return "8x8 view";

                case VideoViewStyles.Style.view4x5:
                    return "4x5 view";

                case VideoViewStyles.Style.view3x4:
                    return "3x4 view";

                case VideoViewStyles.Style.view1s5:
                    return "1 spot 4 cams";

                case VideoViewStyles.Style.view1s8:
                    return "1 spot 8 cams";

                case VideoViewStyles.Style.view1s12:
                    return "1 spot 12 cams";

                case VideoViewStyles.Style.view1s16:
                    return "1 spot 16 cams";

                // Any style not listed falls back to Enum.ToString. A named member gives its
                // identifier, and a cast integer with no matching member gives its digits.
                default:
                    return style.ToString();
            }
        }

        /// <summary>
        /// Picks the smallest grid whose row-times-column capacity covers the requested number of
        /// sites, testing the capacities in rising order: 1, 4, 6, 9, 12, 16, 20, 25, 36, 48, 49,
        /// 63, 64. For example, 10 sites fail every test up to 9 and land on 3x4, which has 12
        /// slots. Only plain grid styles are ever returned; the big, mins and spot layouts never
        /// are.
        /// </summary>
        public static VideoView GetSuitableVideoViewBasedOnNumOfSiteNeeded(int numOfSite)
        {
            // Zero and negative counts also fall into this branch, so they get the single-slot
            // view rather than an error.
            if (numOfSite <= 1)
            {
                return GetVideoView(VideoViewStyles.Style.view1x1);
            }
            else if (numOfSite <= 4)
            {
                return GetVideoView(VideoViewStyles.Style.view2x2);
            }
            else if (numOfSite <= 6)
            {
                return GetVideoView(VideoViewStyles.Style.view2x3);
            }
            else if (numOfSite <= 9)
            {
                return GetVideoView(VideoViewStyles.Style.view3x3);
            }
            else if (numOfSite <= 12)
            {
                return GetVideoView(VideoViewStyles.Style.view3x4);
            }
            else if (numOfSite <= 16)
            {
                return GetVideoView(VideoViewStyles.Style.view4x4);
            }
            else if (numOfSite <= 20)
            {
                return GetVideoView(VideoViewStyles.Style.view4x5);
            }
            else if (numOfSite <= 25)
            {
                return GetVideoView(VideoViewStyles.Style.view5x5);
            }
            else if (numOfSite <= 36)
            {
                // Any count from 26 to 36 lands here, so 30 sites get 6x6 (36 slots). The 5x7
                // style, with 35 slots, is never chosen by this chain.
                return GetVideoView(VideoViewStyles.Style.view6x6);
            }
            else if (numOfSite <= 48)
            {
                // Counts 37 to 48 get six rows of eight. A count of exactly 49 fails this test and
                // passes the next one, which gives the 7x7 grid.
                return GetVideoView(VideoViewStyles.Style.view6x8);
            }
            else if (numOfSite <= 49)
            {
                return GetVideoView(VideoViewStyles.Style.view7x7);
            }
            else if (numOfSite <= 63)
            {
                // Counts 50 to 63 fit the 7x9 grid, which has 63 slots.
                return GetVideoView(VideoViewStyles.Style.view7x9);
            }
            else if (numOfSite <= 64)
            {
                return GetVideoView(VideoViewStyles.Style.view8x8);
            }
            else
            {
                // Above 64 the largest grid is still returned, so there are more sites than slots;
                // for example, 70 sites get only 64 places.
                return GetVideoView(VideoViewStyles.Style.view8x8);
            }
        }

        /// <summary>
        /// Builds a whole layout only to read its Count, so each call allocates a new view and its
        /// panels. For a style that GetVideoView's switch does not handle, the count is whatever a
        /// freshly constructed VideoView reports, because nothing is added to it.
        /// </summary>
        public static int GetNumOfSlotInAVideoView(VideoViewStyles.Style style)
        {
            return GetVideoView(style).Count;
        }

        /// <summary>
        /// Returns a new view for the style. Each handled branch sets Style, Name and SetSize, adds
        /// one panel per slot under keys 0 to n-1, and for spot styles also marks the view and one
        /// panel as spot. An unknown style returns the bare constructed view with no style or
        /// panels set.
        /// </summary>
        public static VideoView GetVideoView(VideoViewStyles.Style style)
        {
            VideoView videoView = new VideoView();
            VideoPanel[] videoPanel = null;
            // Starts at 1 and is overwritten by each hand-built branch. The grid branches leave it
            // unused because GetNxNVideoView works out its own count.
            int numOfSlot = 1;

            // Any exception from building the view is printed to the console and swallowed. The
            // caller then gets back whatever part of the view was built before the failure, never
            // an exception.
            try
            {
                int i;
                switch (style)
                {
                    // A single panel that covers the whole area, from 0 to 1 on both axes.
                    case VideoViewStyles.Style.view1x1:
                        numOfSlot = 1;
                        videoView.Style = style;
                        videoView.Name = "1x1";
                        // In every branch SetSize runs before any Add, with the same count as the
                        // number of panels that are added next.
                        videoView.SetSize(numOfSlot);
                        videoPanel = new VideoPanel[numOfSlot];
                        videoPanel[0] = new VideoPanel();
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 1.0f;
                        videoPanel[0].EndYPercent = 1.0f;
                        // Panels are added under keys equal to their array index. Slot numbers
                        // therefore follow the order in which the rectangles are listed.
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // Style has to be set here, because GetNxNVideoView sets only Name, size and
                    // panels. It fills in this same object and returns it.
                    case VideoViewStyles.Style.view2x2:
                        videoView.Style = style;
                        // The null videoPanel passed in is replaced inside the helper by its own
                        // array. Only the returned view carries the panels back.
                        videoView = GetNxNVideoView(2, 2, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view3x3:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(3, 3, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view4x4:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(4, 4, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view5x5:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(5, 5, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view6x6:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(6, 6, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view7x7:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(7, 7, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view8x8:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(8, 8, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view6x8:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(6, 8, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view2x3:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(2, 3, videoView, videoPanel);
                        break;
                    // One large panel covers the left three quarters at full height. Three small
                    // panels stack in the remaining quarter, each one third high: y from 0 to 1/3,
                    // from 1/3 to 2/3 and from 2/3 to 1.
                    case VideoViewStyles.Style.view1b3m:
                        numOfSlot = 4;
                        videoView.Style = style;
                        videoView.Name = "1 big 3 mins";
                        videoView.SetSize(numOfSlot);
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++ )
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 0.75f;
                        videoPanel[0].EndYPercent = 1.0f;
                        videoPanel[1].StartXPercent = 0.75f;
                        videoPanel[1].StartYPercent = 0.0f;
                        videoPanel[1].EndXPercent = 1.0f;
                        // The float literal forces floating-point division. Written as 1 / 3, the
                        // integer division would give 0.
                        videoPanel[1].EndYPercent = 1.0f / 3;
                        videoPanel[2].StartXPercent = 0.75f;
                        videoPanel[2].StartYPercent = 1.0f / 3;
                        videoPanel[2].EndXPercent = 1.0f;
                        videoPanel[2].EndYPercent = 2.0f / 3;
                        videoPanel[3].StartXPercent = 0.75f;
                        videoPanel[3].StartYPercent = 2.0f / 3;
                        videoPanel[3].EndXPercent = 1.0f;
                        videoPanel[3].EndYPercent = 1.0f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // Laid out on a 3x3 grid. Panel 0 covers the 2x2 block at the origin, panels 1
                    // and 2 fill the third column of rows one and two, and panels 3 to 5 fill the
                    // last row left to right, giving 4 + 5 = 9 cells.
                    case VideoViewStyles.Style.view1b5m:
                        numOfSlot = 6;
                        videoView.Style = style;
                        videoView.Name = "1 big 5 mins";
                        videoView.SetSize(numOfSlot);
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 2.0f / 3;
                        videoPanel[0].EndYPercent = 2.0f / 3;
                        videoPanel[1].StartXPercent = 2.0f / 3;
                        videoPanel[1].StartYPercent = 0f / 3;
                        videoPanel[1].EndXPercent = 1.0f;
                        videoPanel[1].EndYPercent = 1.0f / 3;
                        videoPanel[2].StartXPercent = 2.0f / 3;
                        videoPanel[2].StartYPercent = 1.0f / 3;
                        videoPanel[2].EndXPercent = 1.0f;
                        videoPanel[2].EndYPercent = 2.0f / 3;
                        videoPanel[3].StartXPercent = 0f;
                        videoPanel[3].StartYPercent = 2.0f / 3;
                        videoPanel[3].EndXPercent = 1.0f / 3;
                        videoPanel[3].EndYPercent = 1.0f;
                        videoPanel[4].StartXPercent = 1.0f / 3;
                        videoPanel[4].StartYPercent = 2.0f / 3;
                        videoPanel[4].EndXPercent = 2.0f / 3;
                        videoPanel[4].EndYPercent = 1.0f;
                        videoPanel[5].StartXPercent = 2.0f / 3;
                        videoPanel[5].StartYPercent = 2.0f / 3;
                        videoPanel[5].EndXPercent = 1.0f;
                        videoPanel[5].EndYPercent = 1.0f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // Two large panels, each half wide, share the band from y 0 to 2/3. Four small
                    // panels, each a quarter wide, fill the band from 2/3 to 1, so the view has
                    // six slots.
                    case VideoViewStyles.Style.view2b4m:
                        numOfSlot = 6;
                        videoView.Style = style;
                        videoView.Name = "2 big 4 mins";
                        videoView.SetSize(numOfSlot);
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 1.0f / 2;
                        videoPanel[0].EndYPercent = 2.0f / 3;
                        videoPanel[1].StartXPercent = 1.0f / 2;
                        videoPanel[1].StartYPercent = 0f / 3;
                        videoPanel[1].EndXPercent = 1.0f;
                        videoPanel[1].EndYPercent = 2.0f / 3;
                        videoPanel[2].StartXPercent = 0f;
                        videoPanel[2].StartYPercent = 2.0f / 3;
                        videoPanel[2].EndXPercent = 1.0f / 4;
                        videoPanel[2].EndYPercent = 1.0f;
                        videoPanel[3].StartXPercent = 1.0f / 4;
                        videoPanel[3].StartYPercent = 2.0f / 3;
                        videoPanel[3].EndXPercent = 1.0f / 2;
                        videoPanel[3].EndYPercent = 1.0f;
                        videoPanel[4].StartXPercent = 1.0f / 2;
                        videoPanel[4].StartYPercent = 2.0f / 3;
                        videoPanel[4].EndXPercent = 3.0f / 4;
                        videoPanel[4].EndYPercent = 1.0f;
                        videoPanel[5].StartXPercent = 3.0f / 4;
                        videoPanel[5].StartYPercent = 2.0f / 3;
                        videoPanel[5].EndXPercent = 1.0f;
                        videoPanel[5].EndYPercent = 1.0f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    case VideoViewStyles.Style.view3x4:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(3, 4, videoView, videoPanel);
                        break;
                    // Laid out on a grid of five columns (steps of 1/5) and four rows (steps of
                    // 1/4). Panel 0 covers a 3x3 block of cells, which leaves 20 - 9 = 11 single
                    // cells for panels 1 to 11.
                    case VideoViewStyles.Style.view1b11m:
                        numOfSlot = 12;
                        videoView.Style = style;
                        videoView.Name = "1 big 11 mins";
                        videoView.SetSize(numOfSlot);
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        // 0.6f is the same boundary as 3.0f / 5 used by the neighbouring panels,
                        // so the large panel meets the small ones with no gap.
                        videoPanel[0].EndXPercent = 0.6f;
                        videoPanel[0].EndYPercent = 3.0f / 4;
                        // Panels 1 to 6 fill the two right-hand columns of the first three rows,
                        // in row order. Each row's left cell comes before its right cell, so panel
                        // 3 is column four of row two.
                        videoPanel[1].StartXPercent = 3.0f / 5;
                        videoPanel[1].StartYPercent = 0f / 4;
                        videoPanel[1].EndXPercent = 4.0f / 5;
                        videoPanel[1].EndYPercent = 1.0f / 4;
                        videoPanel[2].StartXPercent = 4.0f / 5;
                        videoPanel[2].StartYPercent = 0f / 4;
                        videoPanel[2].EndXPercent = 1.0f;
                        videoPanel[2].EndYPercent = 1.0f / 4;
                        videoPanel[3].StartXPercent = 3.0f / 5;
                        videoPanel[3].StartYPercent = 1.0f / 4;
                        videoPanel[3].EndXPercent = 4.0f / 5;
                        videoPanel[3].EndYPercent = 2.0f / 4;
                        videoPanel[4].StartXPercent = 4.0f / 5;
                        videoPanel[4].StartYPercent = 1.0f / 4;
                        videoPanel[4].EndXPercent = 1.0f;
                        videoPanel[4].EndYPercent = 2.0f / 4;
                        videoPanel[5].StartXPercent = 3.0f / 5;
                        videoPanel[5].StartYPercent = 2.0f / 4;
                        videoPanel[5].EndXPercent = 4.0f / 5;
                        videoPanel[5].EndYPercent = 3.0f / 4;
                        videoPanel[6].StartXPercent = 4.0f / 5;
                        videoPanel[6].StartYPercent = 2.0f / 4;
                        videoPanel[6].EndXPercent = 1.0f;
                        videoPanel[6].EndYPercent = 3.0f / 4;
                        // Panels 7 to 11 run left to right across the whole last row, from y 3/4
                        // to 1, each one fifth wide.
                        videoPanel[7].StartXPercent = 0f / 5;
                        videoPanel[7].StartYPercent = 3.0f / 4;
                        videoPanel[7].EndXPercent = 1.0f / 5;
                        videoPanel[7].EndYPercent = 4.0f / 4;
                        videoPanel[8].StartXPercent = 1.0f / 5;
                        videoPanel[8].StartYPercent = 3.0f / 4;
                        videoPanel[8].EndXPercent = 2.0f / 5;
                        videoPanel[8].EndYPercent = 4.0f / 4;
                        videoPanel[9].StartXPercent = 2.0f / 5;
                        videoPanel[9].StartYPercent = 3.0f / 4;
                        videoPanel[9].EndXPercent = 3.0f / 5;
                        videoPanel[9].EndYPercent = 4.0f / 4;
                        videoPanel[10].StartXPercent = 3.0f / 5;
                        videoPanel[10].StartYPercent = 3.0f / 4;
                        videoPanel[10].EndXPercent = 4.0f / 5;
                        videoPanel[10].EndYPercent = 4.0f / 4;
                        videoPanel[11].StartXPercent = 4.0f / 5;
                        videoPanel[11].StartYPercent = 3.0f / 4;
                        videoPanel[11].EndXPercent = 1.0f;
                        videoPanel[11].EndYPercent = 4.0f / 4;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    case VideoViewStyles.Style.view7x9:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(7, 9, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view5x7:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(5, 7, videoView, videoPanel);
                        break;
                    case VideoViewStyles.Style.view4x5:
                        videoView.Style = style;
                        videoView = GetNxNVideoView(4, 5, videoView, videoPanel);
                        break;
                    // The same geometry as view1b5m, six slots on a 3x3 grid, with panel 0 and the
                    // view both flagged as spot.
                    case VideoViewStyles.Style.view1s5:
                        numOfSlot = 6;
                        videoView.Style = style;
                        videoView.Name = "1 spot 4";
                        videoView.SetSize(numOfSlot);
                        // Only the spot styles set this flag on the view. Every other branch
                        // leaves it at whatever VideoView starts with.
                        videoView.IsSpot = true;
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 2.0f / 3;
                        videoPanel[0].EndYPercent = 2.0f / 3;
                        // In this layout the spot flag belongs to the large 2x2 panel at index 0.
                        videoPanel[0].IsSpot = true;
                        videoPanel[1].StartXPercent = 2.0f / 3;
                        videoPanel[1].StartYPercent = 0f / 3;
                        videoPanel[1].EndXPercent = 1.0f;
                        videoPanel[1].EndYPercent = 1.0f / 3;
                        videoPanel[2].StartXPercent = 2.0f / 3;
                        videoPanel[2].StartYPercent = 1.0f / 3;
                        videoPanel[2].EndXPercent = 1.0f;
                        videoPanel[2].EndYPercent = 2.0f / 3;
                        videoPanel[3].StartXPercent = 0f;
                        videoPanel[3].StartYPercent = 2.0f / 3;
                        videoPanel[3].EndXPercent = 1.0f / 3;
                        videoPanel[3].EndYPercent = 1.0f;
                        videoPanel[4].StartXPercent = 1.0f / 3;
                        videoPanel[4].StartYPercent = 2.0f / 3;
                        videoPanel[4].EndXPercent = 2.0f / 3;
                        videoPanel[4].EndYPercent = 1.0f;
                        videoPanel[5].StartXPercent = 2.0f / 3;
                        videoPanel[5].StartYPercent = 2.0f / 3;
                        videoPanel[5].EndXPercent = 1.0f;
                        videoPanel[5].EndYPercent = 1.0f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // Laid out on a grid of five columns by four rows. The spot panel 0 covers
                    // four columns and three rows (0.8 by 0.75, 12 cells), which leaves 8 single
                    // cells, so the view has 9 slots.
                    case VideoViewStyles.Style.view1s8:
                        numOfSlot = 9;
                        videoView.Style = style;
                        videoView.Name = "1 spot 8";
                        videoView.SetSize(numOfSlot);
                        videoView.IsSpot = true;
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 0.8f;
                        videoPanel[0].EndYPercent = 0.75f;
                        videoPanel[0].IsSpot = true;
                        // Panels 1 to 3 stack in the last column beside the spot panel, each a
                        // quarter high. Written as eighths, 2/8 and 4/8 are the same 0.25 and 0.5
                        // steps.
                        videoPanel[1].StartXPercent = 0.8f;
                        videoPanel[1].StartYPercent = 0f / 4f;
                        videoPanel[1].EndXPercent = 1.0f;
                        videoPanel[1].EndYPercent = 2f / 8f;
                        videoPanel[2].StartXPercent = 0.8f;
                        videoPanel[2].StartYPercent = 2f / 8f;
                        videoPanel[2].EndXPercent = 1.0f;
                        videoPanel[2].EndYPercent = 4f / 8f;
                        videoPanel[3].StartXPercent = 0.8f;
                        videoPanel[3].StartYPercent = 4f / 8f;
                        videoPanel[3].EndXPercent = 1.0f;
                        videoPanel[3].EndYPercent = 6f / 8f;
                        // Panels 4 to 8 fill the last row left to right, each 0.2 wide, with y
                        // from 0.75 to 1.
                        videoPanel[4].StartXPercent = 0f;
                        videoPanel[4].StartYPercent = 6f / 8f;
                        videoPanel[4].EndXPercent = 0.2f;
                        videoPanel[4].EndYPercent = 1.0f;
                        videoPanel[5].StartXPercent = 0.2f;
                        videoPanel[5].StartYPercent = 6f / 8f;
                        videoPanel[5].EndXPercent = 0.4f;
                        videoPanel[5].EndYPercent = 1.0f;
                        videoPanel[6].StartXPercent = 0.4f;
                        videoPanel[6].StartYPercent = 6f / 8f;
                        videoPanel[6].EndXPercent = 0.6f;
                        videoPanel[6].EndYPercent = 1.0f;
                        videoPanel[7].StartXPercent = 0.6f;
                        videoPanel[7].StartYPercent = 6f / 8f;
                        videoPanel[7].EndXPercent = 0.8f;
                        videoPanel[7].EndYPercent = 1.0f;
                        videoPanel[8].StartXPercent = 0.8f;
                        videoPanel[8].StartYPercent = 6f / 8f;
                        videoPanel[8].EndXPercent = 1.0f;
                        videoPanel[8].EndYPercent = 1.0f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // Laid out on a 4x4 grid with the spot panel in the centre 2x2 block,
                    // surrounded by 12 single cells, for 13 slots in all. Slots are numbered in
                    // reading order, so the spot falls at index 5 and not at 0.
                    case VideoViewStyles.Style.view1s12:
                        numOfSlot = 13;
                        videoView.Style = style;
                        videoView.Name = "1 spot 12";
                        videoView.SetSize(numOfSlot);
                        videoView.IsSpot = true;
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        // Panels 0 to 3 form the first row, each a quarter wide.
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 1f / 4f;
                        videoPanel[0].EndYPercent = 1f / 4f;
                        videoPanel[1].StartXPercent = 1f / 4f;
                        videoPanel[1].StartYPercent = 0f / 4f;
                        videoPanel[1].EndXPercent = 2f / 4f;
                        videoPanel[1].EndYPercent = 1f / 4f;
                        videoPanel[2].StartXPercent = 2f / 4f;
                        videoPanel[2].StartYPercent = 0f / 4f;
                        videoPanel[2].EndXPercent = 3f / 4f;
                        videoPanel[2].EndYPercent = 1f / 4f;
                        videoPanel[3].StartXPercent = 3f / 4f;
                        videoPanel[3].StartYPercent = 0f / 4f;
                        videoPanel[3].EndXPercent = 4f / 4f;
                        videoPanel[3].EndYPercent = 1f / 4f;
                        videoPanel[4].StartXPercent = 0f / 4f;
                        videoPanel[4].StartYPercent = 1f / 4f;
                        videoPanel[4].EndXPercent = 1f / 4f;
                        videoPanel[4].EndYPercent = 2f / 4f;
                        // Panel 5 covers 1/4 to 3/4 on both axes, which is four cells. The single
                        // cells on its sides are numbered around it: 4 and 6 in the second row, 7
                        // and 8 in the third.
                        videoPanel[5].StartXPercent = 1f / 4f;
                        videoPanel[5].StartYPercent = 1f / 4f;
                        videoPanel[5].EndXPercent = 3f / 4f;
                        videoPanel[5].EndYPercent = 3f / 4f;
                        videoPanel[5].IsSpot = true;
                        videoPanel[6].StartXPercent = 3f / 4f;
                        videoPanel[6].StartYPercent = 1f / 4f;
                        videoPanel[6].EndXPercent = 4f / 4f;
                        videoPanel[6].EndYPercent = 2f / 4f;
                        videoPanel[7].StartXPercent = 0f / 4f;
                        videoPanel[7].StartYPercent = 2f / 4f;
                        videoPanel[7].EndXPercent = 1f / 4f;
                        videoPanel[7].EndYPercent = 3f / 4f;
                        videoPanel[8].StartXPercent = 3f / 4f;
                        videoPanel[8].StartYPercent = 2f / 4f;
                        videoPanel[8].EndXPercent = 4f / 4f;
                        videoPanel[8].EndYPercent = 3f / 4f;
                        // Panels 9 to 12 form the last row, which completes the ring of twelve
                        // single cells.
                        videoPanel[9].StartXPercent = 0f / 4f;
                        videoPanel[9].StartYPercent = 3f / 4f;
                        videoPanel[9].EndXPercent = 1f / 4f;
                        videoPanel[9].EndYPercent = 4f / 4f;
                        videoPanel[10].StartXPercent = 1f / 4f;
                        videoPanel[10].StartYPercent = 3f / 4f;
                        videoPanel[10].EndXPercent = 2f / 4f;
                        videoPanel[10].EndYPercent = 4f / 4f;
                        videoPanel[11].StartXPercent = 2f / 4f;
                        videoPanel[11].StartYPercent = 3f / 4f;
                        videoPanel[11].EndXPercent = 3f / 4f;
                        videoPanel[11].EndYPercent = 4f / 4f;
                        videoPanel[12].StartXPercent = 3f / 4f;
                        videoPanel[12].StartYPercent = 3f / 4f;
                        videoPanel[12].EndXPercent = 4f / 4f;
                        videoPanel[12].EndYPercent = 4f / 4f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // Laid out on a 5x5 grid in 0.2 steps. Spot panel 0 covers a 3x3 block, which
                    // leaves 25 - 9 = 16 single cells, so the view has 17 slots.
                    case VideoViewStyles.Style.view1s16:
                        numOfSlot = 17;
                        videoView.Style = style;
                        videoView.Name = "1 spot 12";
                        videoView.SetSize(numOfSlot);
                        videoView.IsSpot = true;
                        videoPanel = new VideoPanel[numOfSlot];
                        for (i = 0; i < videoPanel.Length; i++)
                        {
                            videoPanel[i] = new VideoPanel();
                        }
                        videoPanel[0].StartXPercent = 0.0f;
                        videoPanel[0].StartYPercent = 0.0f;
                        videoPanel[0].EndXPercent = 0.6f;
                        videoPanel[0].EndYPercent = 0.6f;
                        videoPanel[0].IsSpot = true;
                        // Panels 1 to 6 fill the two columns right of the spot panel across its
                        // three rows, in row order with the left cell first.
                        videoPanel[1].StartXPercent = 0.6f;
                        videoPanel[1].StartYPercent = 0.0f / 5.0f;
                        videoPanel[1].EndXPercent = 0.8f;
                        videoPanel[1].EndYPercent = 1.0f / 5.0f;
                        videoPanel[2].StartXPercent = 0.8f;
                        videoPanel[2].StartYPercent = 0.0f / 5.0f;
                        videoPanel[2].EndXPercent = 1.0f;
                        videoPanel[2].EndYPercent = 1.0f / 5.0f;
                        videoPanel[3].StartXPercent = 0.6f;
                        videoPanel[3].StartYPercent = 1.0f / 5.0f;
                        videoPanel[3].EndXPercent = 0.8f;
                        videoPanel[3].EndYPercent = 2.0f / 5.0f;
                        videoPanel[4].StartXPercent = 0.8f;
                        videoPanel[4].StartYPercent = 1.0f / 5.0f;
                        videoPanel[4].EndXPercent = 1.0f;
                        videoPanel[4].EndYPercent = 2.0f / 5.0f;
                        videoPanel[5].StartXPercent = 0.6f;
                        videoPanel[5].StartYPercent = 2.0f / 5.0f;
                        videoPanel[5].EndXPercent = 0.8f;
                        videoPanel[5].EndYPercent = 3.0f / 5.0f;
                        videoPanel[6].StartXPercent = 0.8f;
                        videoPanel[6].StartYPercent = 2.0f / 5.0f;
                        videoPanel[6].EndXPercent = 1.0f;
                        videoPanel[6].EndYPercent = 3.0f / 5.0f;
                        // Panels 7 to 11 fill the fourth row, y 0.6 to 0.8, across all five
                        // columns. The 2.0f / 10 and 4.0f / 10 values are the same 0.2 and 0.4
                        // steps.
                        videoPanel[7].StartXPercent = 0.0f;
                        videoPanel[7].StartYPercent = 0.6f;
                        videoPanel[7].EndXPercent = 2.0f / 10;
                        videoPanel[7].EndYPercent = 0.8f;
                        videoPanel[8].StartXPercent = 2.0f / 10;
                        videoPanel[8].StartYPercent = 0.6f;
                        videoPanel[8].EndXPercent = 4.0f / 10;
                        videoPanel[8].EndYPercent = 0.8f;
                        videoPanel[9].StartXPercent = 4.0f / 10;
                        videoPanel[9].StartYPercent = 0.6f;
                        videoPanel[9].EndXPercent = 0.6f;
                        videoPanel[9].EndYPercent = 0.8f;
                        videoPanel[10].StartXPercent = 0.6f;
                        videoPanel[10].StartYPercent = 0.6f;
                        videoPanel[10].EndXPercent = 0.8f;
                        videoPanel[10].EndYPercent = 0.8f;
                        videoPanel[11].StartXPercent = 0.8f;
                        videoPanel[11].StartYPercent = 0.6f;
                        videoPanel[11].EndXPercent = 1.0f;
                        videoPanel[11].EndYPercent = 0.8f;
                        // Panels 12 to 16 fill the last row, y 0.8 to 1, left to right.
                        videoPanel[12].StartXPercent = 0.0f;
                        videoPanel[12].StartYPercent = 0.8f;
                        videoPanel[12].EndXPercent = 0.2f;
                        videoPanel[12].EndYPercent = 1.0f;
                        videoPanel[13].StartXPercent = 0.2f;
                        videoPanel[13].StartYPercent = 0.8f;
                        videoPanel[13].EndXPercent = 0.4f;
                        videoPanel[13].EndYPercent = 1.0f;
                        videoPanel[14].StartXPercent = 0.4f;
                        videoPanel[14].StartYPercent = 0.8f;
                        videoPanel[14].EndXPercent = 0.6f;
                        videoPanel[14].EndYPercent = 1.0f;
                        videoPanel[15].StartXPercent = 0.6f;
                        videoPanel[15].StartYPercent = 0.8f;
                        videoPanel[15].EndXPercent = 0.8f;
                        videoPanel[15].EndYPercent = 1.0f;
                        videoPanel[16].StartXPercent = 0.8f;
                        videoPanel[16].StartYPercent = 0.8f;
                        videoPanel[16].EndXPercent = 1.0f;
                        videoPanel[16].EndYPercent = 1.0f;
                        for (i = 0; i < numOfSlot; i++)
                        {
                            videoView.Add(i, videoPanel[i]);
                        }
                        break;
                    // An unlisted style gets nothing added. Callers receive a new view with no
                    // style, name or panels set by this method.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Only the message is written, to the console. The exception stops here, and the
                // partly built view is still returned below.
                Console.WriteLine(e.Message);
            }
            return videoView;
        }

        /// <summary>
        /// Fills a view with an even grid. row sets the number of bands along Y and col the number
        /// along X, so the 6x8 call gives six rows of eight panels, each 1/8 wide and 1/6 high. The
        /// caller must set Style beforehand, because this helper does not.
        /// </summary>
        private static VideoView GetNxNVideoView(int row, int col, VideoView videoView, VideoPanel[] videoPanel)
        {
            // The slot count is the product, so 7 x 9 gives 63 panels. No check is made on the two
            // sizes.
            int numOfSlot = row * col;
            int k = 0;
            // Names the view with an asterisk between the sizes, for example "3*4". This differs
            // from the "3x4 view" label that GetDefaultVideoViewName returns.
            videoView.Name = row.ToString() + "*" + col.ToString();
            videoView.SetSize(numOfSlot);
            // A new array is always allocated here, so the contents of the array argument are not
            // read.
            videoPanel = new VideoPanel[numOfSlot];
            for (int i = 0; i < numOfSlot; i++)
            {
                videoPanel[i] = new VideoPanel();
            }
            // Numbers the slots row by row, k = i * col + j. For 2x3, panel 4 is i = 1, j = 1,
            // which gives x from 1/3 to 2/3 and y from 0.5 to 1.
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    // The cast to float comes before the division. Without it, integer division
                    // would turn j / col into 0 for every column except none, and all panels would
                    // collapse to the origin.
                    videoPanel[k].StartXPercent = ((float)j / col);
                    videoPanel[k].StartYPercent = ((float)i / row);
                    videoPanel[k].EndXPercent = ((float)(j + 1) / col);
                    videoPanel[k].EndYPercent = ((float)(i + 1) / row);
                    // Each panel is added as soon as its bounds are set, under key k. The keys run
                    // from 0 to row * col - 1 with no gaps.
                    videoView.Add(k, videoPanel[k]);
                    k = k + 1;
                }
            }
            return videoView;
        }
    }
}
