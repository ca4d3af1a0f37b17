/*
 * Turns the analytic engine's result XML into a ResultCollection, and reads a line's settings from
 * a line element. parseXmlResult makes one flat pass with a single XmlReader and hands that reader
 * to decodeStatus, decodeObjects, decodeEvent or decodeCounts when it meets their top-level
 * element. Each decoder moves the shared reader forward to its own closing tag and then returns,
 * so the caller's loop carries on from the node after it. Several decoders move through child
 * elements by a fixed count of Read calls, so they depend on the exact node order: start tag,
 * text, end tag. Events are linked to objects already stored in the collection, so objects have to
 * appear before events in the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Drawing;


namespace com.garrarex.AnalyticMod
{
    /// <summary>
    /// Stateless static helpers. Every position change goes through the XmlReader the caller passes
    /// in, so a decoder returning at the wrong node moves the whole parse off track.
    /// </summary>
    class XmlFunctions
    {
        /// <summary>
        /// The line name must start with a three-digit line id followed by the display name. If the
        /// id cannot be parsed it becomes 0, but a name shorter than three characters still throws
        /// below.
        /// </summary>
        private static void decodeLineProp(Context context, XmlReader xmlReader, ref LineProp lineProp, ref UInt16 outId, ref UInt16 outLineId)
        {
            // A missing or non-numeric Id makes UInt16.Parse throw outside the try below, and the
            // exception reaches the caller.
            String strLineName = xmlReader["Name"];
            UInt16 id = UInt16.Parse(xmlReader["Id"]);
            UInt16 lineId = 0;
            try
            {
                // For example, "012Entrance" gives line id 12. A value above 65535, or a
                // non-numeric prefix, is caught and leaves the id at 0.
                lineId = UInt16.Parse(strLineName.Substring(0, 3));
            }
            catch
            {
                context.mEngLog.log("Parse XML setting error! Line name's format is incorrect.");
            }
            lineProp.mLineId = lineId;
            // The first three characters are always dropped, even when they did not parse as an
            // id. "012Entrance" gives "Entrance".
            lineProp.mName = strLineName.Substring(3);
            // Both the element's own Id and the line id from the name are handed back through ref
            // parameters.
            outId = id;
            outLineId = lineId;
            List<NodeObj> nodes = new List<NodeObj>();
            int breakCondition = 0;
            // Reads forward until two Point elements are found, and may go past the end of this
            // line's element when it has fewer points.
            while (xmlReader.Read())
            {
                if (xmlReader.IsStartElement() && xmlReader.Name == "Point")
                {
                    breakCondition++;
                    NodeObj node = new NodeObj();
                    node.mX = Convert.ToInt32(xmlReader["X"]);
                    node.mY = Convert.ToInt32(xmlReader["Y"]);
                    nodes.Add(node);
                    if (breakCondition >= 2)              // handle only two points
                    {
                        break;
                    }
                }
            }
            // The array holds two points, or fewer if the reader reached the end of the document
            // first.
            lineProp.mPts = nodes.ToArray();
        }

        // xml parse
        public static Boolean parseXmlResult(String xmlResult, ResultCollection outResultCollection)
        {
            // Only null or empty input returns false. Malformed XML is not turned into false: the
            // reader throws, and the exception goes to the caller.
            if (xmlResult == "" || xmlResult == null)
            {
                return false;
            }

            Int32 tempStatus = 0;
            // A flat scan of the result XML; each decoder reads up to its own end tag and then
            // control comes back here.
            using (XmlReader xmlReader = XmlReader.Create(new StringReader(xmlResult)))
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.IsStartElement())
                    {
                        switch (xmlReader.Name)
                        {
                            case "vca_status":
                                // decodeStatus returns 0 when it finds no text that parses, and 0
                                // is stored here as the status.
                                tempStatus = decodeStatus(xmlReader);
                                outResultCollection.mStatus = tempStatus;
                                break;
                            case "objects":
                                // An empty <objects/> has no end tag. Without this check,
                                // decodeObjects would read on past it and take in the elements
                                // that follow.
                                if (!xmlReader.IsEmptyElement)
                                    decodeObjects(xmlReader, outResultCollection);
                                break;
                            case "events":
                                // The same empty-element guard as for objects, since decodeEvent
                                // also reads until it meets an end tag.
                                if (!xmlReader.IsEmptyElement)
                                {
                                    decodeEvent(xmlReader, outResultCollection);
                                }
                                break;
                            case "counts":
                                decodeCounts(xmlReader, outResultCollection);
                                break;
                        }
                    }
                }
            }

            // True means the input was not empty, not that any known element was found. A document
            // with none of these elements still returns true.
            return true;
        }

        private static void decodeObjects(XmlReader xmlReader, ResultCollection resultCollection)
        {
            // Child values are written to the object opened by the most recent <object> tag. tObj
            // goes back to null when that object is stored.
            TObject tObj = null;
            while (xmlReader.Read())
            {
                Boolean isStartElement = xmlReader.IsStartElement();
                XmlNodeType nodeType = xmlReader.NodeType;
                String name = xmlReader.Name;

                if (isStartElement)
                {
                    switch (name)
                    {
                        case "object":
                            tObj = new TObject();
                            break;
                        case "id":
                            // Reads the text node and then the end tag. A value must be present,
                            // or Convert receives the wrong node.
                            xmlReader.Read();
                            tObj.mId = Convert.ToInt32(xmlReader.Value);
                            xmlReader.Read();
                            break;
                        case "ch":
                            xmlReader.Read();
                            // Height and area come as tenths. For example, 125 gives 12.5.
                            tObj.mHeight = Convert.ToInt32(xmlReader.Value) / 10.0f;
                            xmlReader.Read();
                            break;
                        case "cs":
                            xmlReader.Read();
                            // Speed is kept as a whole number. Height and area are the values sent
                            // as tenths.
                            tObj.mSpeed = Convert.ToInt32(xmlReader.Value);
                            xmlReader.Read();
                            break;
                        case "ca":
                            xmlReader.Read();
                            tObj.mArea = Convert.ToInt32(xmlReader.Value) / 10.0f;
                            xmlReader.Read();
                            break;
                        case "cls":
                            xmlReader.Read();
                            // The class id is stored as given, with no lookup or range check here.
                            tObj.mClassId = Convert.ToInt32(xmlReader.Value);
                            xmlReader.Read();
                            break;
                        case "bb":
                            {
                                // Expects exactly four child elements with text, in the order x,
                                // y, w, h; the reader steps through them by position.
                                xmlReader.Read();
                                xmlReader.Read();
                                Int32 valX = Convert.ToInt32(xmlReader.Value);
                                xmlReader.Read();
                                xmlReader.Read();
                                xmlReader.Read();
                                Int32 valY = Convert.ToInt32(xmlReader.Value);
                                xmlReader.Read();
                                xmlReader.Read();
                                xmlReader.Read();
                                Int32 valW = Convert.ToInt32(xmlReader.Value);
                                xmlReader.Read();
                                xmlReader.Read();
                                xmlReader.Read();
                                Int32 valH = Convert.ToInt32(xmlReader.Value);
                                xmlReader.Read();
                                xmlReader.Read();

                                // The x and y given are the box centre; the rectangle needs the
                                // top-left corner. For example, x=100 and w=40 give 80.
                                Int32 newValX = valX - valW / 2;
                                Int32 newValY = valY - valH / 2;
                                // Integer division rounds the half size down. For example, x=100
                                // and w=41 give 100-20, so the left edge is 80.
                                tObj.mRect = new Rectangle(newValX, newValY, valW, valH);
                            }
                            break;
                        case "trail":
                            // An empty <trail/> has no end tag, so it is skipped, and decodeTrack
                            // does not read into the next object.
                            if (!xmlReader.IsEmptyElement)
                                decodeTrack(xmlReader, tObj.mTrack);
                            break;
                    }
                }
                else if (nodeType == XmlNodeType.EndElement)
                {
                    if (name == "object")
                    {
                        if (tObj != null)
                        {
                            // The object is stored only when its end tag is read, so an object
                            // left unclosed at the end of the input is not added.
                            resultCollection.mTObjs.Add(tObj);
                            tObj = null;
                        }
                    }
                    else if (name == "objects")
                    {
                        // Leaving at </objects> hands the reader back to parseXmlResult, which
                        // goes on from the next node.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends each pt element's coordinates to the given track list. It expects x and then y
        /// as child elements with text, and steps through them by position, like the bounding box.
        /// </summary>
        private static void decodeTrack(XmlReader xmlReader, List<Point> track)
        {
            while (xmlReader.Read())
            {
                Boolean isStartElement = xmlReader.IsStartElement();
                XmlNodeType nodeType = xmlReader.NodeType;
                String name = xmlReader.Name;

                if (isStartElement)
                {
                    switch (name)
                    {
                        case "pt":
                            {
                                Point point = new Point();
                                xmlReader.Read();
                                xmlReader.Read();
                                // After two Reads the reader sits on the text inside the first
                                // child, which is taken as X. Three more Reads reach the text of
                                // the second child, which is taken as Y.
                                point.X = Convert.ToInt32(xmlReader.Value);
                                xmlReader.Read();
                                xmlReader.Read();
                                xmlReader.Read();
                                point.Y = Convert.ToInt32(xmlReader.Value);
                                xmlReader.Read();
                                xmlReader.Read();

                                track.Add(point);
                            }
                            break;
                    }
                }
                else if (nodeType == XmlNodeType.EndElement)
                {
                    if (name == "trail")
                    {
                        // Stops at </trail>, which returns control to decodeObjects while the
                        // object is still open.
                        break;
                    }
                }
            }
        }

        private static void decodeCounts(XmlReader xmlReader, ResultCollection resultCollection)
        {
            // The entry for the current count element. It is found or created when the name is
            // read, and every later val writes into it.
            CountStatRawItem curResult = null;
            // Chooses which field of the entry the next val fills, based on the suffix of the most
            // recent name.
            bool curIsInItem = false;
            while (xmlReader.Read())
            {
                Boolean isStartElement = xmlReader.IsStartElement();
                XmlNodeType nodeType = xmlReader.NodeType;
                String name = xmlReader.Name;

                if (isStartElement)
                {
                    switch (name)
                    {
                        case "count":
                            // Nothing is created at the count start tag. The entry is chosen only
                            // once the name has been read.
                            break;
                        case "name":
                            xmlReader.Read();
                            String strName = xmlReader.Value;

                            // The count name must start with a two-digit line id, followed by
                            // "CountingIn" for the in count; every other suffix is stored as the
                            // out count.
                            Int32 lineId = Convert.ToInt32(strName.Substring(0, 2));
                            String lineName = strName.Substring(2);
                            curIsInItem = (lineName == "CountingIn");
                            // The in and out entries of one line are merged into a single item by
                            // their id.
                            curResult = resultCollection.findCountingResultById(lineId);
                            if (curResult == null)
                            {
                                curResult = new CountStatRawItem();
                                curResult.mId = lineId;
                                resultCollection.mCounterResults.Add(curResult);
                            }

                            // Moves onto the name's end tag, so the main loop next sees the
                            // following element.
                            xmlReader.Read();
                            break;
                        case "val":
                            {
                                xmlReader.Read();
                                // Convert.ToUInt32 throws on a negative or non-numeric value. A
                                // val read while no entry is current is parsed and then thrown
                                // away.
                                UInt32 val = Convert.ToUInt32(xmlReader.Value);
                                if (curResult != null)
                                {
                                    if (curIsInItem)
                                    {
                                        curResult.mInCount = val;
                                    }
                                    else
                                    {
                                        curResult.mOutCount = val;
                                    }
                                }
                                xmlReader.Read();                               // read the close tag
                            }
                            break;
                    }
                }
                else if (nodeType == XmlNodeType.EndElement)
                {
                    if (name == "count")
                    {
                        // Clearing the entry at the end of each count keeps a stray val that
                        // follows from changing the previous line's counts.
                        curResult = null;
                    }
                    else if (name == "counts")
                    {
                        break;
                    }
                }
            }
        }

        private static void decodeEvent(XmlReader xmlReader, ResultCollection resultCollection)
        {
            // The event being built. It is created at <event> and filled by rule_name and obj_id.
            EventItem eventItem = null;
            while (xmlReader.Read())
            {
                Boolean isStartElement = xmlReader.IsStartElement();
                XmlNodeType nodeType = xmlReader.NodeType;
                String name = xmlReader.Name;

                if (isStartElement)
                {
                    if (name == "event")
                    {
                        eventItem = new EventItem();
                        // -1 marks that no rule_name has been read. The check at the end of the
                        // event uses it to drop an event that has no id.
                        eventItem.mEventId = -1;
                        eventItem.mState = EventState.kTriggering;
                        // The trigger time is the local time at parse, not a time taken from the
                        // result.
                        eventItem.mLastTriggerTime = DateTime.Now;
                    }
                    else if (name == "rule_name")
                    {
                        xmlReader.Read();
                        String strRaw = xmlReader.Value;
                        // A rule name starts with a two-digit event id followed by the rule type.
                        String strEventId = strRaw.Substring(0, 2);
                        String strRuleName = strRaw.Substring(2);

                        // For example, "07Loitering" gives event id 7 and the loitering feature. A
                        // prefix that is not two digits makes this throw.
                        eventItem.mEventId = Convert.ToInt32(strEventId);
                        Int32 featureId = -1;
                        if (strRuleName.StartsWith("Intrusion"))
                        {
                            featureId = SiteSettingItem.kIntrusionId;
                        }
                        else if (strRuleName.StartsWith("Loitering"))
                        {
                            featureId = SiteSettingItem.kLoiteringId;
                        }
                        else if (strRuleName.StartsWith("UnattendedObj"))
                        {
                            featureId = SiteSettingItem.kUnattendedObjId;
                        }
                        else if (strRuleName.StartsWith("Tamper"))
                        {
                            featureId = SiteSettingItem.kTamperId;
                        }
                        else
                        {
                            // An unknown rule type keeps -1, which makes the end-of-event check
                            // drop the event.
                            featureId = -1;
                        }
                        eventItem.mFeatureId = featureId;

                        xmlReader.Read();                               // read next label ("</rule_name")
                    }
                    else if (name == "obj_id")
                    {
                        xmlReader.Read();                               // read next label (obj id)
                        // The object id comes from the text node. It is later used to find the
                        // matching object in the collection.
                        eventItem.mObjId = Convert.ToInt32(xmlReader.Value);
                        xmlReader.Read();                               // read next label (end)
                    }
                }
                else if (nodeType == XmlNodeType.EndElement)
                {
                    if (name == "event")
                    {
                        // Events with an unknown rule type or no id are dropped.
                        if ((eventItem != null) &&
                            (eventItem.mEventId >= 0) &&
                            (eventItem.mFeatureId >= 0))
                        {
                            // Objects must be decoded before events, or the lookup cannot find the
                            // track.
                            TObject tObj = resultCollection.getTrackObj(eventItem.mObjId);
                            // The event is linked to whatever getTrackObj returns for that id, and
                            // no null check is made here.
                            eventItem.mTObj = tObj;
                            resultCollection.mEvents.Add(eventItem);
                        }
                        // Reset after every event end tag, whether or not the event was kept, so a
                        // later event never inherits its fields.
                        eventItem = null;
                    }
                    else if (name == "events")
                    {
                        break;
                    }
                }
            }
        }

        // return 0 if decode incorrect, otherwise, always return correct values.
        private static int decodeStatus(XmlReader xmlReader)
        {
            // Stays 0 when the element holds no text, or when no text parses as an integer.
            Int32 status = 0;

            while (xmlReader.Read())
            {
                // If several text nodes appear, the last one that parses wins.
                if (xmlReader.NodeType == XmlNodeType.Text && xmlReader.HasValue)
                {
                    try
                    {
                        // A value that cannot be converted is ignored, and the status keeps its
                        // earlier value.
                        status = Convert.ToInt32(xmlReader.Value);
                    }
                    catch
                    {
                    }
                }
                else if (xmlReader.Name == "vca_status" && xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    // Stops at </vca_status>, so the caller's loop goes on from the next sibling.
                    break;
                }
            }

            return status;
        }

        // return false if decode incorrect, otherwise return true.
        private static Boolean decodeCounts_old(XmlReader xmlReader, List<CountStatRawItem> counters)
        {
            // Appends one new CountStatRawItem to counters for each count element, until
            // </counts>. Each count's children are read by nested loops that run to the matching
            // end tag.
            while (xmlReader.Read())
            {
                String name = xmlReader.Name;
                if ((name == "count") && (xmlReader.NodeType == XmlNodeType.Element))
                {
                    CountStatRawItem curResult = new CountStatRawItem();
                    while (xmlReader.Read())
                    {
                        name = xmlReader.Name;
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            switch (name)
                            {
                                case "id":
                                    while (xmlReader.Read())
                                    {
                                        if (xmlReader.NodeType == XmlNodeType.Text)
                                        {
                                            curResult.mInCount = UInt32.Parse(xmlReader.Value);
                                        }
                                        else if (xmlReader.Name == "id" && xmlReader.NodeType == XmlNodeType.EndElement)
                                        {
                                            break;
                                        }
                                    }
                                    break;
                                case "name":
                                    while (xmlReader.Read())
                                    {
                                        // The loop only passes over the text and stops at </name>.
                                        // No name value is kept.
                                        if (xmlReader.NodeType != XmlNodeType.Text && 
                                            xmlReader.Name == "name" && xmlReader.NodeType == XmlNodeType.EndElement)
                                        {
                                            break;
                                        }
                                    }
                                    break;
                                case "val":
                                    while (xmlReader.Read())
                                    {
                                        if (xmlReader.NodeType == XmlNodeType.Text) { }
                                        else if (xmlReader.Name == "val" &&
                                            xmlReader.NodeType == XmlNodeType.EndElement)
                                        {
                                            break;
                                        }
                                    }
                                    break;
                            }
                        }
                        else if (name == "count" && xmlReader.NodeType == XmlNodeType.EndElement)
                        {
                            break;
                        }
                    }

                    // The item is added even when none of its children set a field.
                    counters.Add(curResult);
                }
                else if (name == "counts" && xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }

            // Returns true whenever the loop finishes. A parse error from the reader or from
            // UInt32.Parse throws instead of returning false.
            return true;
        }
    }
}
