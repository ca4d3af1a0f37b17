/*
 * Turns mouse press, drag and release on the owner control into edits of the shared Info state. In
 * calibration mode a drag moves the calibration human's 3D coordinate. A middle-button drag
 * adjusts camera roll (and clamps height); a left drag with nothing selected adjusts tilt.
 * Otherwise a press hit-tests zones, records the selection ids in Info, and clones the zone as a
 * snapshot. Each later move applies the total offset since the press to that snapshot, clamped to
 * the image area. init must run before any mouse call because mInfo comes from it, and every
 * press, release and drag step raises the update event.
 */
using System;
using System.Collections.Generic;
using com.garrarex.AnalyticMod;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RenroVex
{
    internal class UdpMouseOperationHandler
    {
        public delegate void UdpPresentationObjectsListUpdatedEvent();
        /// <summary>
        /// Raised after each press, each release and each move while a button is held, so listeners
        /// can redraw.
        /// </summary>
        public event UdpPresentationObjectsListUpdatedEvent OnUdpPresentationObjectsListUpdatedEvent;

        private const int MAX_NUM_OF_LINE_WIDTH_RATIO_TO_MIN_WIDTH_CALIBRATION = 4;
        private Context mContext;

        /// <summary>
        /// Shared with the Context passed to init and null until then; selection and calibration
        /// state live here, not in this class.
        /// </summary>
        private Info mInfo;

        public void init(Context context)
        {
            mContext = context;
            mInfo = mContext.mInfo;
        }

        private int m_selectedObjId = -1;
        private Point m_mouseDownPoint;
        /// <summary>
        /// Non-null only between MouseDown and MouseUp; MouseMove treats it as the drag-in-progress
        /// flag and reads the pressed button from it.
        /// </summary>
        private MouseEventArgs m_mouseDownArg;
        /// <summary>
        /// A clone of the selected zone taken at press time; drags compute positions from it, so
        /// offsets do not accumulate across moves.
        /// </summary>
        private ZoneObj mRefZone;
        private Control m_owner;
        /// <summary>
        /// These reference values are captured at press time; each move sets the live value to the
        /// reference plus a scaled drag offset.
        /// </summary>
        private float mRefCalTilt;
        private float mRefCalPan;
        private float mRefCalRoll;
        private float mRefCalHeight;
        private float mRefCalFov;
        private PointF mRefCalHuman3dCoord;
        
        /// <summary>
        /// Angle limits are in radians via Calibration.toRadian; height limits are plain numbers in
        /// the calibration's own units.
        /// </summary>
        float kTiltMax = Calibration.toRadian(90);
        float kTiltMin = Calibration.toRadian(0);
        float kPanMax = Calibration.toRadian(90);
        float kPanMin = Calibration.toRadian(-90);
        float kRollMax = Calibration.toRadian(15);
        float kRollMin = Calibration.toRadian(-15);
        float kHeightMax = 50;
        float kHeightMin = 1;
        float kFovMax = Calibration.toRadian(160);
        float kFovMin = Calibration.toRadian(10);

        public UdpMouseOperationHandler(Control owner)
        {
            m_owner = owner;
        }
   
        public Point GetMouseDownedPoint()
        {
            return m_mouseDownPoint;
        }
        public void MouseDown(MouseEventArgs e)
        {
            m_mouseDownArg = e;
            // Converts to image coordinates by subtracting the image rectangle's origin on the
            // control; all hit tests and node positions use this space.
            m_mouseDownPoint = new Point(e.X - mInfo.mImgScnRect.X, e.Y - mInfo.mImgScnRect.Y);

            if (mInfo.mMode == Info.kModeCalibration)
            {
                Calibration calibration = mInfo.mSiteSetting.mCalibration;
                mInfo.mIsCalibrating = true;

                // These snapshots are taken before any move so that MouseMove can apply absolute
                // offsets to them.
                mRefCalTilt = calibration.mTilt;
                mRefCalPan = calibration.mPan;
                mRefCalRoll = calibration.mRoll;
                mRefCalHeight = calibration.mHeight;
                mRefCalFov = calibration.mFov;
                mRefCalHuman3dCoord = mInfo.mCalHuman3dCoord;

                bool isFindCalHuman3d = true;
                // The flag is set to true just above, so every calibration press selects the
                // calibration human and hides the cursor until MouseUp.
                if (isFindCalHuman3d)
                {
                    mInfo.mCalHumanSelected = true;
                    Cursor.Hide();
                }
            }
            else
            {
                if (e.Button == MouseButtons.Middle)
                {
                    // Captures the current roll so that a middle-button drag outside calibration
                    // mode starts from it.
                    mRefCalRoll = mInfo.mSiteSetting.mCalibration.mRoll;
                }
                //*-- zone
                bool isHitZoneFound = false;
                int hitNodeId = -1;
                int hitLineId = -1;
                // The already selected zone is tested first, so it keeps priority over any
                // overlapping zone.
                if (mInfo.mSelectedZone != null)
                {
                    if (mInfo.mSelectedType == SiteSettingItem.kCountingId)
                    {
                        for (int i = 0; i < mInfo.mCalNodeToDetect.Length; i++)
                        {
                            Rectangle r = Context.node2Rect(mInfo.mCalNodeToDetect[i], 8);
                            if (pointHitRectangle(r, m_mouseDownPoint))
                            {
                                //*-- for  counting differenct case
                                mInfo.mSelectedLineId = 0;
                                mInfo.mSelectedNodeId = 1000 + i;
                                mRefZone = mInfo.mSelectedZone.clone();
                                isHitZoneFound = true;
                            }
                        }
                    }

                    // This runs even after a handle hit; if it also hits, its node and line ids
                    // replace the 1000+ handle id.
                    if (pointHitZone(mInfo.mSelectedZone, m_mouseDownPoint, ref hitNodeId, ref hitLineId))
                    {               
                        mInfo.mSelectedNodeId = hitNodeId;
                        mInfo.mSelectedLineId = hitLineId;
                        mRefZone = mInfo.mSelectedZone.clone();
                        isHitZoneFound = true;
                    }
                }




                if (!isHitZoneFound)
                {
                    // Each visible setting type is searched in a fixed order: counting, intrusion,
                    // loitering, then unattended object. The first hit wins, so an earlier type
                    // takes priority where zones overlap. mSelectedZoneId is set only here, as the
                    // index within that type's list.
                    if (mInfo.mVisibles[SiteSettingItem.kCountingId])
                    {
                        List<CountingSetting> countingSettings = mInfo.mSiteSetting.mCountingSettings;
                        for (int i = 0; i < countingSettings.Count; i++)
                        {
                            ZoneObj zone = countingSettings[i].mZone;
                            if (pointHitZone(zone, m_mouseDownPoint, ref hitNodeId, ref hitLineId))
                            {
                                mInfo.mSelectedType = SiteSettingItem.kCountingId;
                                mInfo.mSelectedZone = zone;
                                mInfo.mSelectedZoneId = i;
                                mInfo.mSelectedNodeId = hitNodeId;
                                mInfo.mSelectedLineId = hitLineId;
                                isHitZoneFound = true;
                                break;
                            }
                        }
                    }

                    if (!isHitZoneFound && mInfo.mVisibles[SiteSettingItem.kIntrusionId])
                    {
                        List<IntrusionSetting> intrusionSettings = mInfo.mSiteSetting.mIntrusionSettings;
                        for (int i = 0; i < intrusionSettings.Count; i++)
                        {
                            ZoneObj zone = intrusionSettings[i].mZone;
                            if (pointHitZone(zone, m_mouseDownPoint, ref hitNodeId, ref hitLineId))
                            {
                                mInfo.mSelectedType = SiteSettingItem.kIntrusionId;
                                mInfo.mSelectedZone = zone;
                                mInfo.mSelectedZoneId = i;
                                mInfo.mSelectedNodeId = hitNodeId;
                                mInfo.mSelectedLineId = hitLineId;
                                isHitZoneFound = true;
                                break;
                            }
                        }
                    }

                    if (!isHitZoneFound && mInfo.mVisibles[SiteSettingItem.kLoiteringId])
                    {
                        List<LoiteringSetting> loiteringSettings = mInfo.mSiteSetting.mLoiteringSettings;
                        for (int i = 0; i < loiteringSettings.Count; i++)
                        {
                            ZoneObj zone = loiteringSettings[i].mZone;
                            if (pointHitZone(zone, m_mouseDownPoint, ref hitNodeId, ref hitLineId))
                            {
                                mInfo.mSelectedType = SiteSettingItem.kLoiteringId;
                                mInfo.mSelectedZone = zone;
                                mInfo.mSelectedZoneId = i;
                                mInfo.mSelectedNodeId = hitNodeId;
                                mInfo.mSelectedLineId = hitLineId;
                                isHitZoneFound = true;
                                break;
                            }
                        }
                    }

                    if (!isHitZoneFound && mInfo.mVisibles[SiteSettingItem.kUnattendedObjId])
                    {
                        List<UnattendedObjSetting> unattendedObjSettings = mInfo.mSiteSetting.mUnattendedObjSettings;
                        for (int i = 0; i < unattendedObjSettings.Count; i++)
                        {
                            ZoneObj zone = unattendedObjSettings[i].mZone;
                            if (pointHitZone(zone, m_mouseDownPoint, ref hitNodeId, ref hitLineId))
                            {
                                mInfo.mSelectedType = SiteSettingItem.kUnattendedObjId;
                                mInfo.mSelectedZone = zone;
                                mInfo.mSelectedZoneId = i;
                                mInfo.mSelectedNodeId = hitNodeId;
                                mInfo.mSelectedLineId = hitLineId;
                                isHitZoneFound = true;
                                break;
                            }
                        }
                    }

                    //*-- not any zone is hit
                    if (!isHitZoneFound)
                    {
                        // Clears the selection and the snapshot so that later moves edit nothing;
                        // mSelectedZoneId keeps its old value.
                        mInfo.mSelectedType = -1;
                        mInfo.mSelectedZone = null;
                        mInfo.mSelectedNodeId = -1;
                        mInfo.mSelectedLineId = -1;
                        mRefZone = null;
                    }
                    else
                    {
                        // Snapshots the newly selected zone; when the old selection was hit, it
                        // was already cloned above.
                        mRefZone = mInfo.mSelectedZone.clone();
                    }
                }
            }

            if (OnUdpPresentationObjectsListUpdatedEvent != null)
            {
                OnUdpPresentationObjectsListUpdatedEvent();
            }
        }
        public void MouseUp(MouseEventArgs e)
        {
            if (mInfo.mIsCalibrating && mInfo.mCalHumanSelected)
            {
                // The cursor is shown again only when the press in calibration mode hid it.
                Cursor.Show();
            }
            // Ends the drag; MouseMove ignores movement from here until the next press.
            m_mouseDownArg = null;
            mInfo.mIsCalibrating = false;
            mInfo.mCalHumanSelected = false;


            if (OnUdpPresentationObjectsListUpdatedEvent != null)
            {
                OnUdpPresentationObjectsListUpdatedEvent();
            }
        }
        public void MouseMove(MouseEventArgs e)
        {
            if (m_mouseDownArg != null)
            {
                // dx and dy are totals since the press, not per-move steps, which is why they are
                // added to the saved reference values.
                Point pt = new Point(e.X - mInfo.mImgScnRect.X, e.Y - mInfo.mImgScnRect.Y);
                int dx = pt.X - m_mouseDownPoint.X;
                int dy = pt.Y - m_mouseDownPoint.Y;

                // This path is taken for a left press in calibration mode or for a middle press in
                // any mode. After a release mCalHumanSelected is false, so a middle press outside
                // calibration always goes to the camera branch.
                if ((mInfo.mIsCalibrating && m_mouseDownArg.Button == MouseButtons.Left)
                    || m_mouseDownArg.Button == MouseButtons.Middle)
                {
            
                    if (mInfo.mCalHumanSelected )
                    {
                        // mCalHumanW serves as pixels per metre, and half of the drag is applied.
                        // For example, dx=40 with mCalHumanW=20 moves X by +1.0; dragging downward
                        // lowers Y.
                        float pxPerMeter = mInfo.mCalHumanW;
                        mInfo.mCalHuman3dCoord.X = mRefCalHuman3dCoord.X + 0.5f * dx / pxPerMeter;
                        mInfo.mCalHuman3dCoord.Y = mRefCalHuman3dCoord.Y - 0.5f * dy / pxPerMeter;
                    }
                    else
                    {
                        Calibration calibration = mInfo.mSiteSetting.mCalibration;
                        // This branch uses the move event's button, not the pressed one. A left
                        // drag changes tilt by 0.01 rad per pixel, so 50 px upward adds 0.5 rad. A
                        // middle drag only clamps height and sets roll from horizontal movement,
                        // limited to ±15°.
                        if (e.Button == MouseButtons.Left)
                        {
                            calibration.mTilt = mRefCalTilt + -0.01f * dy;
                            boundVal(ref calibration.mTilt, kTiltMax, kTiltMin);
                        }
                        else if (e.Button == MouseButtons.Middle)
                        {
                            boundVal(ref calibration.mHeight, kHeightMax, kHeightMin);
                            calibration.mRoll = mRefCalRoll + 0.01f * dx;
                            boundVal(ref calibration.mRoll, kRollMax, kRollMin);
                        }
                        // The callback lets listeners recompute whatever depends on the
                        // calibration.
                        if (mInfo.mOnCalibrationUpdated != null)
                        {
                            mInfo.mOnCalibrationUpdated();
                        }
                    }
                }
                else if (m_mouseDownArg.Button == MouseButtons.Left
                    && mInfo.mSelectedZone != null && mRefZone != null)
                {
                    //*-- setting of counting object or intrusion object or loiterring
                    CountingSetting countingSetting = null;
                    // Finds which setting list owns the selected zone by trying counting,
                    // intrusion, loitering, then unattended object in turn. zone starts null, so
                    // the counting lookup always runs, and countingSetting is kept for
                    // adjCountingCalib.
                    ZoneObj zone = null;
                    if (zone == null)
                    {
                        countingSetting = mInfo.zone2CountingSetting(mInfo.mSelectedZone);
                        if (countingSetting != null)
                        {
                            zone = countingSetting.mZone;
                        }
                    }
                    if (zone == null)
                    {
                        IntrusionSetting intrusionSetting = mInfo.zone2IntrusionSetting(mInfo.mSelectedZone);
                        if (intrusionSetting != null)
                        {
                            zone = intrusionSetting.mZone;
                        }
                    }
                    if (zone == null)
                    {
                        LoiteringSetting loiteringSetting = mInfo.zone2LoiteringSetting(mInfo.mSelectedZone);
                        if (loiteringSetting != null)
                        {
                            zone = loiteringSetting.mZone;
                        }
                    }
                    if (zone == null)
                    {
                        UnattendedObjSetting unattendedobjSetting = mInfo.zone2UnattendedObjSetting(mInfo.mSelectedZone);
                        if (unattendedobjSetting != null)
                        {
                            zone = unattendedobjSetting.mZone;
                        }
                    }


                    if (zone != null)
                    {
                        List<NodeObj> nodes = zone.mNodes;
                        List<NodeObj> refNodes = mRefZone.mNodes;
                        int selectedNodeId = mInfo.mSelectedNodeId;
                        int selectedLineId = mInfo.mSelectedLineId;

                        if (selectedNodeId >= 0)
                        {
                            // A node id of 1000 or more is a counting calibration handle from
                            // MouseDown; the handle index is recovered by subtracting 1000.
                            if (mInfo.mSelectedType == SiteSettingItem.kCountingId
                                && selectedNodeId >= 1000)
                            {
                                int calibId = selectedNodeId - 1000;

                                // The setting is indexed by mSelectedZoneId, and the raw control
                                // coordinates are passed because moveCalibWithBound does its own
                                // offset conversion.
                                CountingSetting setting = mInfo.mSiteSetting.mCountingSettings[mInfo.mSelectedZoneId];
                                Point mp = new Point(e.X, e.Y);
                                moveCalibWithBound(calibId, setting, mp);
                            }
                            else if (selectedNodeId < 1000)
                            {
                                //*-- move a node
                                List<NodeObj> moveNodes = new List<NodeObj>();
                                List<NodeObj> moveRefNodes = new List<NodeObj>();
                                // The live node goes into the first argument (written) and the
                                // snapshot node into the second (read), matching
                                // moveNodeWithBound's parameter order.
                                moveNodes.Add(refNodes[selectedNodeId]);
                                moveRefNodes.Add(nodes[selectedNodeId]);
                                moveNodeWithBound(moveRefNodes, moveNodes,
                                    dx, dy, mInfo.mImgScnRect.Size);

                                //*-- if it is counting type
                                if (mInfo.mSelectedType == SiteSettingItem.kCountingId)
                                {
                                    // Moving an endpoint can shorten the counting line, so the
                                    // calibration offsets are clamped to the new half-length.
                                    adjCountingCalib(countingSetting);
                                }
                            }
                        }
                        else if (zone.mType == ZoneObj.kTypeRegion && selectedLineId >= 0)
                        {
                            //*-- move both two nodes
                            int nodeId0 = selectedLineId;
                            int nodeId1 = selectedLineId + 1;
                            if (nodeId1 >= nodes.Count)
                            {
                                nodeId1 = 0;
                            }
                            List<NodeObj> moveNodes = new List<NodeObj>();
                            List<NodeObj> moveRefNodes = new List<NodeObj>();

                            moveRefNodes.Add(nodes[nodeId0]);
                            moveRefNodes.Add(nodes[nodeId1]);
                            moveNodes.Add(refNodes[nodeId0]);
                            moveNodes.Add(refNodes[nodeId1]);
                            moveNodeWithBound(moveRefNodes, moveNodes,
                                dx, dy, mInfo.mImgScnRect.Size);
                        }
                        else
                        {
                            //-- move the whole zone          
                            moveNodeWithBound(nodes, refNodes, dx, dy, mInfo.mImgScnRect.Size);
                        }
                    }
                    
                }

                if (OnUdpPresentationObjectsListUpdatedEvent != null)
                {
                    OnUdpPresentationObjectsListUpdatedEvent();
                }
            }
        }
        /// <summary>
        /// max is applied before min, so if min exceeds max the value ends at min.
        /// </summary>
        private void boundVal(ref float val, float max, float min)
        {
            if (val > max)
            {
                val = max;
            }
            if (val < min)
            {
                val = min;
            }
        }
        /// <summary>
        /// Tests in priority order: nodes using a 20×20 box, then edges within 10 px, including the
        /// closing edge from the last node to the first, then the polygon interior. Both ids are
        /// reset to -1 first, and an interior hit leaves both at -1.
        /// </summary>
        public static bool pointHitZone(ZoneObj zone, Point pt, ref int hitNodeId, ref int hitLineId)
        {
            bool result = false;
            hitNodeId = -1;
            hitLineId = -1;

            //-- reform to every point
            List<NodeObj> nodes = new List<NodeObj>();
            for (int i = 0; i < zone.mNodes.Count; i++)
            {
                NodeObj nd = zone.mNodes[i];
                Rectangle r = Context.node2Rect(nd, 10);
                if (pointHitRectangle(r, pt))
                {
                    hitNodeId = i;
                    result = true;
                    break;
                }
                // A node is added only when it is not hit; on a hit the loop breaks and the later
                // phases are skipped, so the list is complete whenever it is used.
                nodes.Add(nd);
            }

            //*-- all of the node is not selected, find if any line is selected
            if (!result)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    int i0 = i;
                    int i1 = i + 1;
                    if (i1 == nodes.Count)
                    {
                        i1 = 0;
                    }
                    if (pointHitLine(nodes[i0], nodes[i1], pt, 10))
                    {
                        hitLineId = i;
                        result = true;
                        break;
                    }
                }
            }

            //*-- hit test for polygon
            if (!result && pointHitPolygon(nodes.ToArray(), pt))
            {
                hitNodeId = -1;
                result = true;
            }

   
            return result;
        }
        /// <summary>
        /// Even-odd crossing test. Each edge is ordered left to right, and it toggles isInside when
        /// pt.X lies in (pt0.X, pt1.X] and pt lies below the edge, meaning larger y. The half-open
        /// range stops a shared vertex from counting twice, and vertical edges never count. The
        /// long casts keep the products from overflowing. Example: square (0,0)-(10,10) and pt
        /// (5,5) toggle only on the top edge, giving true.
        /// </summary>
        private static bool pointHitPolygon(NodeObj[] poly, Point pt)
        {
            if (poly.Length < 3)
            {
                return pointHitLine(poly[0], poly[1], pt, 10);
            }

            Point pt0;
            Point pt1;
            bool isInside = false;
            NodeObj pt1Node = poly[poly.Length - 1];
            for (int i = 0; i < poly.Length; i++)
            {
                NodeObj pt2Node = poly[i];
                if (pt2Node.mX > pt1Node.mX)
                {
                    pt0 = pt1Node.toPoint();
                    pt1 = pt2Node.toPoint();
                }
                else
                {
                    pt0 = pt2Node.toPoint();
                    pt1 = pt1Node.toPoint();
                }
                if ((pt.X > pt0.X) && (pt.X <= pt1.X)
                    && (((long)pt.Y - (long)pt0.Y) * (pt1.X - pt0.X) > ((long)pt1.Y - (long)pt0.Y) * (pt.X - pt0.X)))
                {
                    isInside = !isInside;
                }
                pt1Node = pt2Node;
            }
            return isInside;
        }
        public void SetSelectedZoneObject(int id)
        {
            m_selectedObjId = id;
        }
        private void adjCountingCalib(CountingSetting setting)
        {
            // For example, nodes 100 apart give a maxDistance of 50; R=70 becomes 50, and L=-80
            // becomes -50.
            int maxDistance = (int)(Context.distanceBetweenNodes(setting.mZone.mNodes[0], setting.mZone.mNodes[1]) / 2);
            if (setting.mCalbration.R > maxDistance)
            {
                setting.mCalbration.R = maxDistance;
            }
            if (setting.mCalbration.L < -maxDistance)
            {
                setting.mCalbration.L = -maxDistance;
            }
        }
        private void moveCalibWithBound(int calibId, CountingSetting setting, Point pt)
        {
            // Converts from control coordinates to image coordinates, matching the node positions.
            pt.Offset(-mInfo.mImgScnRect.X, -mInfo.mImgScnRect.Y);
            List<NodeObj> nodes = setting.mZone.mNodes;

            //*-- find closest point
            NodeObj closestPt = Context.getClosestPoint(nodes[0], nodes[1], pt);
            NodeObj midPt = Context.midNodeBetweenTwo(nodes[0], nodes[1]);

            //*-- calc for current pt to move mid point
            double dist = Context.distanceBetweenNodes(closestPt, midPt);
            int border = (int)Context.distanceBetweenNodes(nodes[0], nodes[1]) / 2;
            double dist0 = Context.distanceBetweenNodes(closestPt, nodes[0]);
            double dist1 = Context.distanceBetweenNodes(closestPt, nodes[1]);
            // The sign is positive when the projection is nearer node1 and negative when nearer
            // node0.
            bool isInL0 = dist0 > dist1;

            if (calibId == 0 || calibId == 2)
            {
                // Handles 0 and 2 set L, which is kept at least 20 below R and no lower than
                // -border. The -border limit is applied last, so it wins if the two conflict.
                // Example: nodes (0,0) and (100,0) with the mouse at (80,5) give closest (80,0),
                // dist 30 and a target of +30.
                int targetL = (int)dist * (isInL0 ? 1 : -1);
                if (targetL > setting.mCalbration.R - 20)
                {
                    targetL = setting.mCalbration.R - 20;
                }
                if (targetL < -border)
                {
                    targetL = -border;
                }
                setting.mCalbration.L = targetL;
            }
            else
            {
                // Other handles set R, which is kept at least 20 above L and no higher than
                // border-1, the upper limit being applied last. In the same example with L=-10, R
                // becomes 30.
                int targetL = (int)dist * (isInL0 ? 1 : -1);
                if (targetL < setting.mCalbration.L + 20)
                {
                    targetL = setting.mCalbration.L + 20;
                }
                if (targetL > border - 1)
                {
                    targetL = border - 1;
                }
                setting.mCalbration.R = targetL;
            }


        }
        /// <summary>
        /// The first pass shrinks dx and dy until every reference node plus the offset lies within
        /// [0, width-1]×[0, height-1]. The second pass writes reference plus offset into the live
        /// nodes. For example, width 640, reference x 630 and dx 20 give dx=9 and x=639.
        /// </summary>
        private void moveNodeWithBound(
            List<NodeObj> nodes, List <NodeObj> refNodes, 
            int dx, int dy,
            Size bound)
        {
            //*-- bound the moving ditance
            for (int i = 0; i < nodes.Count; i++)
            {
                int rx = refNodes[i].mX;
                int ry = refNodes[i].mY;
                int x = rx + dx;
                if (x < 0)
                {
                    dx = -rx;
                }
                else if (x >= bound.Width)
                {
                    dx = bound.Width - rx - 1;
                }

                int y = ry + dy;
                if (y < 0)
                {
                    dy = -ry;
                }
                else if (y >= bound.Height)
                {
                    dy = bound.Height - ry - 1;
                }
            }
            for (int i = 0; i < nodes.Count; i++)
            {
                NodeObj refNode = refNodes[i];
                NodeObj node = nodes[i];
                node.mX = refNode.mX + dx;
                node.mY = refNode.mY + dy;
            }
        }
        private static bool pointHitRectangle(Rectangle rectangle, Point hitPoint)
        {
            // Rectangle.Contains counts the left and top edges but not the right and bottom ones.
            bool result = rectangle.Contains(hitPoint);

            return result;
        }
        /// <summary>
        /// First rejects points outside the segment's bounding box widened by the margin, using
        /// strict comparisons. Horizontal and vertical segments then accept anything left in that
        /// box. Otherwise the axes are swapped so the slope is at most 1, and the line's value at
        /// the hit coordinate is rounded and compared with the margin. Example: line (0,0)-(20,10)
        /// and hit (10,7) give k=0.5 and o0=5; |7-5| is 2, so it hits.
        /// </summary>
        private static bool pointHitLine(NodeObj node0, NodeObj node1, Point hitPoint, int errorMargin)
        {


            //*-- margin check, out of the range will skip
            if (hitPoint.X >= Math.Max(node0.mX, node1.mX) + errorMargin
                || hitPoint.X <= Math.Min(node0.mX, node1.mX) - errorMargin
                || hitPoint.Y >= Math.Max(node0.mY, node1.mY) + errorMargin
                || hitPoint.Y <= Math.Min(node0.mY, node1.mY) - errorMargin)
            {
                return false;
            }

            //*-- vertical or horizon case can return
            if (node0.mX == node1.mX
                    || node0.mY == node1.mY)
            {
                return true;
            }


            //* swap axes so the line is the more horizontal one
            double l0y, l0x, l1y, l1x;
            int o0, o1;
            if (Math.Abs(node0.mY - node1.mY) <= Math.Abs(node0.mX - node1.mX))
            {
                l0y = node0.mY;
                l1y = node1.mY;
                l0x = node0.mX;
                l1x = node1.mX;
            }
            else
            {
                l0y = node0.mX;
                l1y = node1.mX;
                l0x = node0.mY;
                l1x = node1.mY;
                int t = hitPoint.Y;
                hitPoint.Y = hitPoint.X;
                // hitPoint is a struct copy, so swapping its coordinates does not affect the
                // caller.
                hitPoint.X = t;

            }

            //*-- calculate y offset from lineline
            double k = (l1y - l0y) / (l1x - l0x);
            double b = l0y - k * l0x;
            o0 = (int)(k * hitPoint.X + b + 0.5);
            o1 = hitPoint.Y;

            if (Math.Abs(o1 - o0) > errorMargin)
            {
                return false;
            }

  
            return true;
        }
        /// <summary>
        /// Applies the same bounding-box, axis-aligned and slope test as pointHitLine, but to float
        /// endpoints; the axis-aligned check compares floats exactly.
        /// </summary>
        private static bool PointHitSegment(PointF[] line, Point hitPoint, int errorMargin)
        {

            //*-- margin check, out of the range will skip
            if (hitPoint.X >= Math.Max(line[0].X, line[1].X) + errorMargin
                || hitPoint.X <= Math.Min(line[0].X, line[1].X) - errorMargin
                || hitPoint.Y >= Math.Max(line[0].Y, line[1].Y) + errorMargin
                || hitPoint.Y <= Math.Min(line[0].Y, line[1].Y) - errorMargin)
            {
                return false;
            }

            //*-- vertical or horizon case can return
            if (line[0].X == line[1].X
                    || line[0].Y == line[1].Y)
            {
                return true;
            }


            //* swap axes so the line is the more horizontal one
            double l0y, l0x, l1y, l1x;
            int o0, o1;
            if (Math.Abs(line[0].Y - line[1].Y) <= Math.Abs(line[0].X - line[1].X))
            {
                l0y = line[0].Y;
                l1y = line[1].Y;
                l0x = line[0].X;
                l1x = line[1].X;
            }
            else
            {
                l0y = line[0].X;
                l1y = line[1].X;
                l0x = line[0].Y;
                l1x = line[1].Y;
                int t = hitPoint.Y;
                hitPoint.Y = hitPoint.X;
                hitPoint.X = t;

            }

            //*-- calculate y offset from lineline
            double k = (l1y - l0y) / (l1x - l0x);
            double b = l0y - k * l0x;
            o0 = (int)(k * hitPoint.X + b + 0.5);
            o1 = hitPoint.Y;

            if (Math.Abs(o1 - o0) > errorMargin)
            {

                return false;
            }


            return true;
        }
    }
}
