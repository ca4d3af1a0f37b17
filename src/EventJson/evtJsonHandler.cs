/*
 * Reads event data laid out as JSON text into plain objects by locating quoted keys with string
 * searches, without a JSON library. deserialize pulls the "img" and "evt" arrays as raw slices
 * with search_key. It then walks each slice one {...} object at a time with indexof_bracket, and
 * reads each field with search_key bounded by that object's closing brace. Top-level text fields
 * are read from the whole input. OpenFile decodes a file as UTF-8 and passes it to deserialize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace EventJson
{
    /// <summary>
    /// One object of the "img" array; numbers stay 0 and strings empty when their key is absent or
    /// does not parse, and boxList gets one entry per object in the "box" array.
    /// </summary>
    public class imgClass
    {
        public int cam;
        public int camIdx;
        public String camName = "";
        public int imgIdx;
        public String time = "";
        public uint size;
        public String codec = "";

        public List<boxClass> boxList = new List<boxClass>();
    }

    /// <summary>
    /// One object of an image's "box" array; idx is kept as text with quotes stripped, and the
    /// other fields are integers that fall back to 0.
    /// </summary>
    public class boxClass
    {
        public String idx = "";
        public int id;
        public int X1;
        public int Y1;
        public int X2;
        public int Y2;
        public int type;
        public int state;
        public int info;
    }

    /// <summary>
    /// One object of the "evt" array; the strings are null until deserialize fills them, and
    /// afterwards are never null because search_key returns an empty string for a missing key.
    /// </summary>
    public class evtClass
    {
        public String eventDesc;
        public int ch;
        public int type;
        public int subType;
        public String time;
        public String detail;
        public String extra_info;
    }

    /// <summary>
    /// The lists are appended to and the string fields overwritten, so parsing a second input into
    /// the same instance keeps the earlier images and events.
    /// </summary>
    public class eventJsonClass
    {
        public List<imgClass> imgList = new List<imgClass>();
        public String uuid = "";
        public String sn = "";
        public String siteName = "";
        public String summary = "";
        public List<evtClass> evtList = new List<evtClass>();

        /// <summary>
        /// Returns the index of the close_bracket that balances the first open_bracket at or after
        /// start_point, or -1 when there is no opener or the closers run out. Each step jumps to
        /// whichever comes first, the next opener or the next closer, and adjusts the depth, which
        /// starts at 1. For "{a{b}c}" from 0: opener 2 precedes closer 4, giving depth 2; closer 4
        /// gives 1; closer 6 gives 0, so 6 is returned. Brackets inside quoted strings are counted
        /// too.
        /// </summary>
        private int indexof_bracket(string input, string open_bracket, string close_bracket, int start_point)
        {
            int search_bracket_index = input.IndexOf(open_bracket, start_point);
            int result = -1;
            int count_bracket = 1;

            if (search_bracket_index != -1)
            {
                do
                {
                    int next_open_index = input.IndexOf(open_bracket, search_bracket_index + 1);
                    result = input.IndexOf(close_bracket, search_bracket_index + 1);

                    if ((next_open_index != -1) && (result != -1) && (next_open_index < result))
                    {
                        search_bracket_index = next_open_index;
                        count_bracket++;
                    }
                    else if (result != -1)
                    {
                        search_bracket_index = result;
                        count_bracket--;
                    }
                    else
                    {
                        break;
                    }

                } while (count_bracket > 0);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw text after key up to where its value ends, or an empty string when the
        /// first match from start_point is missing or lies at or past end_point. Keys include their
        /// quotes and colon, so "\"cam\":" does not match inside "\"camIdx\":".
        /// </summary>
        private String search_key(String input, String key, int start_point, int end_point)
        {
            String result = "";

            int search_key_index = input.IndexOf(key, start_point);
            int one_key_end = -1;

            if ((search_key_index >= 0) && (search_key_index < end_point))
            {
                int input_length = input.Length;
                int comma_index = input.IndexOf(",", search_key_index);
                int open_bracket_index = input.IndexOf("[", search_key_index);
                int open_brace_index = input.IndexOf("{", search_key_index);
                int close_bracket_index = input.IndexOf("]", search_key_index);
                int close_brace_index = input.IndexOf("}", search_key_index);

                // Missing delimiters count as the end of input, so the comparisons below pick the
                // nearest one that exists.
                if (comma_index == -1) comma_index = input_length;
                if (open_bracket_index == -1) open_bracket_index = input_length;
                if (open_brace_index == -1) open_brace_index = input_length;
                if (close_bracket_index == -1) close_bracket_index = input_length;
                if (close_brace_index == -1) close_brace_index = input_length;

                // A comma no later than both openers means a scalar value. It ends at the comma,
                // or earlier at a ] or } that closes the enclosing array or object, so the last
                // field of {"a":1} yields "1".
                if ((comma_index <= open_bracket_index) && (comma_index <= open_brace_index))
                {
                    if ((comma_index < close_bracket_index) && (comma_index < close_brace_index))
                    {
                        one_key_end = comma_index;
                    }
                    else if ((close_bracket_index < comma_index) && (close_bracket_index < close_brace_index))
                    {
                        one_key_end = close_bracket_index;

                    }
                    else
                    {
                        one_key_end = close_brace_index;

                    }
                }
                else if ((open_bracket_index < comma_index) && (open_bracket_index < open_brace_index))
                {
                    // An array or object value runs to its balanced closer; the slice keeps the
                    // opening bracket but not the closer, because Substring stops before
                    // one_key_end.
                    one_key_end = indexof_bracket(input, "[", "]", search_key_index);
                }
                else if ((open_brace_index < comma_index) && (open_brace_index < open_bracket_index))
                {
                    one_key_end = indexof_bracket(input, "{", "}", search_key_index);
                }

                if (one_key_end == -1)
                    one_key_end = input_length;

                // Keeps a value from running past the current object's closing brace.
                if (one_key_end > end_point)
                    one_key_end = end_point;

                if (one_key_end >= 0)
                {
                    search_key_index += key.Length;
                    result = input.Substring(search_key_index, one_key_end - search_key_index);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns true; missing keys and unparsable numbers leave defaults instead of
        /// failing.
        /// </summary>
        public bool deserialize(String input)
        {
            int start_point = 0;
            int end_point = input.Length;
            String result;
            result = search_key(input, "\"img\":", start_point, end_point);

            if (result != "")
            {

                start_point = 0;
                while (true)
                {
                    // Each pass takes the next balanced {...} after the previous closing brace,
                    // and img_close bounds the field searches so keys of the next image are not
                    // picked up.
                    int img_close = indexof_bracket(result, "{", "}", start_point);
                    String value;
                    if (img_close == -1)
                        break;

                    imgClass img = new imgClass();
                    value = search_key(result, "\"cam\":", start_point, img_close);
                    // TryParse sets the field to 0 on failure and accepts the surrounding spaces
                    // search_key leaves.
                    int.TryParse(value, out img.cam);
                    value = search_key(result, "\"camIdx\":", start_point, img_close);
                    int.TryParse(value, out img.camIdx);
                    value = search_key(result, "\"camName\":", start_point, img_close);
                    // Every double quote is removed, including any inside the text, before
                    // trimming.
                    img.camName = value.Replace("\"", "").Trim();
                    value = search_key(result, "\"imgIdx\":", start_point, img_close);
                    int.TryParse(value, out img.imgIdx);
                    value = search_key(result, "\"time\":", start_point, img_close);
                    img.time = value.Replace("\"", "").Trim();
                    value = search_key(result, "\"size\":", start_point, img_close);
                    uint.TryParse(value, out img.size);
                    value = search_key(result, "\"codec\":", start_point, img_close);
                    img.codec = value.Replace("\"", "").Trim();
                    // The box slice is walked the same way as the image slice, with box_close
                    // bounding each box's keys.
                    value = search_key(result, "\"box\":", start_point, img_close);
                    if (value != "")
                    {
                        int box = 0;
                        while (true)
                        {
                            int box_close = indexof_bracket(value, "{", "}", box);
                            if (box_close == -1)
                                break;

                            boxClass box_item = new boxClass();
                            String data;
                            data = search_key(value, "\"idx\":", box, box_close);
                            box_item.idx = data.Replace("\"", "").Trim();
                            data = search_key(value, "\"id\":", box, box_close);
                            int.TryParse(data, out box_item.id);
                            data = search_key(value, "\"X1\":", box, box_close);
                            int.TryParse(data, out box_item.X1);
                            data = search_key(value, "\"Y1\":", box, box_close);
                            int.TryParse(data, out box_item.Y1);
                            data = search_key(value, "\"X2\":", box, box_close);
                            int.TryParse(data, out box_item.X2);
                            data = search_key(value, "\"Y2\":", box, box_close);
                            int.TryParse(data, out box_item.Y2);
                            data = search_key(value, "\"type\":", box, box_close);
                            int.TryParse(data, out box_item.type);
                            data = search_key(value, "\"state\":", box, box_close);
                            int.TryParse(data, out box_item.state);
                            data = search_key(value, "\"info\":", box, box_close);
                            int.TryParse(data, out box_item.info);
                            img.boxList.Add(box_item);
                            box = box_close;
                        }
                    }
                    imgList.Add(img);
                    start_point = img_close;
                }
            }


            start_point = 0;
            end_point = input.Length;
            // The first occurrence anywhere in the input is taken, even one inside a nested
            // object.
            result = search_key(input, "\"uuid\":", start_point, end_point);
            uuid = result.Replace("\"", "").Trim();

            start_point = 0;
            end_point = input.Length;
            result = search_key(input, "\"sn\":", start_point, end_point);
            sn = result.Replace("\"", "").Trim();

            start_point = 0;
            end_point = input.Length;
            result = search_key(input, "\"siteName\":", start_point, end_point);
            siteName = result.Replace("\"", "").Trim();

            start_point = 0;
            result = search_key(input, "\"summary\":", start_point, end_point);
            summary = result.Replace("\"", "").Trim();

            start_point = 0;
            result = search_key(input, "\"evt\":", start_point, end_point);

            if (result != "")
            {
                start_point = 0;
                while (true)
                {
                    int evt_close = indexof_bracket(result, "{", "}", start_point);
                    String value;
                    if (evt_close == -1)
                        break;

                    evtClass evt = new evtClass();
                    value = search_key(result, "\"eventDesc\":", start_point, evt_close);
                    evt.eventDesc = value.Replace("\"", "").Trim();
                    value = search_key(result, "\"ch\":", start_point, evt_close);
                    int.TryParse(value, out evt.ch);
                    value = search_key(result, "\"type\":", start_point, evt_close);
                    int.TryParse(value, out evt.type);
                    value = search_key(result, "\"subType\":", start_point, evt_close);
                    int.TryParse(value, out evt.subType);
                    value = search_key(result, "\"time\":", start_point, evt_close);
                    evt.time = value.Replace("\"", "").Trim();
                    value = search_key(result, "\"detail\":", start_point, evt_close);
                    // detail and extra_info also turn semicolons into spaces.
                    evt.detail = value.Replace("\"", "").Replace(";", " ").Trim();
                    value = search_key(result, "\"extra_info\":", start_point, evt_close);
                    evt.extra_info = value.Replace("\"", "").Replace(";", " ").Trim();
                    evtList.Add(evt);
                    start_point = evt_close;
                }
            }
            return true;
        }

        public bool OpenFile(String filename)
        {
            // ReadAllBytes throws if the file cannot be read.
            byte[] data = System.IO.File.ReadAllBytes(filename);
            String buffer = Encoding.UTF8.GetString(data);

            return deserialize(buffer);
        }
    }
}
