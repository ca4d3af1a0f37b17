/*
 * Reads key=value entries from an INI-style list of lines held in memory. The content list is
 * supplied first, then a section is selected. Selecting records the inclusive line range between
 * the section's header and the next line starting with "[", or the end of the list. Value lookups
 * scan only that range. Each selection clears the previous range first, so after a failed
 * selection lookups return "".
 */
using System;
using System.Collections.Generic;

namespace VV.Recording.sureRECSetting
{
    class IniParser
    {
        List<string> m_content;
        string m_section;
        int m_sectionStartLineNum;
        int m_sectionEndLineNum;

        public void IP_initWithListOfContent(List<string> content)
        {
            m_content = content;
        }

        public bool IP_selectSection(string section)
        {
            // reset
            m_section = "";
            // -1 marks that no range is selected, which IP_getValueByType checks before scanning.
            m_sectionStartLineNum = m_sectionEndLineNum = -1;

            if (m_content == null)
            {
                return false;
            }

            // find section name line
            int line = IP_findSectionLine(section);

            if (line < 0)
            {
                return false;
            }

            // move to start of section
            line++;

            // find section end
            int endLine = IP_findSectionStartFrom(line);

            // Example: a header at index 2 and the next header at 6 give range 3..5. With no later
            // header and 8 lines, the range is 3..7. A header at 2 followed directly by one at 3
            // gives 3..2, so lookups scan nothing.
            if (endLine < 0)
            {
                // last section runs to the end of the content
                endLine = m_content.Count;
            }

            // move to end of section
            endLine--;

            // record section information
            m_sectionStartLineNum = line;
            m_sectionEndLineNum = endLine;
            m_section = section;

            return true;
        }

        public string IP_getValueByType(string type)
        {
            if (m_section.Equals("") || m_sectionEndLineNum < 0 || m_sectionStartLineNum < 0)
            {
                return "";
            }

            // look for info type
            for (int i = m_sectionStartLineNum; i <= m_sectionEndLineNum; i++)
            {
                string lineContent = m_content[i];
                // The key must match exactly and case-sensitively, with no spaces before "="; the
                // first matching line wins.
                if (lineContent.StartsWith(type + "="))
                {
                    int len = type.Length + 1;
                    return lineContent.Substring(len);
                }
            }

            return "";
        }

        private int IP_findSectionLine(string section)
        {
            int line = 0;

            foreach (string content in m_content)
            {
                // The whole line must equal the bracketed name, with no surrounding whitespace.
                string line_section = "[" + section + "]";

                if (content.Equals(line_section))
                {
                    return line;
                }

                line++;
            }

            return -1;
        }

        private int IP_findSectionStartFrom(int lineNum)
        {
            for (int i = lineNum; i < m_content.Count; i++)
            {
                string lineContent = m_content[i];
                // Any line beginning with "[" ends the section, even one that is not a complete
                // header.
                if (lineContent.StartsWith("["))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
