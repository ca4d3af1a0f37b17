/*
 * A static translation service built on tab-separated ".lng" files. SetWorkingDirectory stores a
 * folder. GetAllLanguageInformation scans that folder into a shared list, headed by a built-in
 * English entry. SetCurrentLanguageCodePage picks an entry and loads its [Text] section into a
 * shared hashtable. Translate, TranslateContextMenuStrip and TranslateAllControls then replace UI
 * text with the table's values. All state is static and shared by every caller, and each translate
 * method returns early while the current entry's code page equals DEFAULT_CODEPAGE.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LangTranslationLib
{

    public class LangTranslator {
        /// <summary>
        /// Marks the built-in English entry. Selecting it turns every translate method into a
        /// no-op.
        /// </summary>
        public static string			DEFAULT_CODEPAGE		="-1";

        /// <summary>
        /// 語系資訊
        /// </summary>
        public struct LanguageInformation
        {
            /// <summary>
            /// Empty for the built-in English entry, which tells SetCurrentLanguageCodePage that
            /// there is no file to load.
            /// </summary>
            public string filePath;
            public string languageCodePage;
            public string languageVersion;
            /// <summary>
            /// Read from the Sample key of the Info section; for the built-in entry it is the
            /// literal "English".
            /// </summary>
            public string languageSampleText;
        }

        // 各國語言 CodePage
        public static string			BIG5_CODEPAGE			="950";
        public static string			GB_CODEPAGE				="932";
        public static string			GERMAN_CODEPAGE			="20106";
        public static string			HRVATSKI_CODEPAGE		="10082";

        // 預設語系資訊與翻譯表
        private static LanguageInformation		m_currentLangeInformation;
        


        // 語系檔所存在的目錄
        private static string					m_workingDirecotry		="";

        // 系統中所有語系檔的資訊列表
        private static ArrayList					m_languageInformationList  =new ArrayList();


        // 翻譯表
        private static Hashtable				m_translationTable	=new Hashtable();




        // 語系檔的Session字串定義
        private static string					LANG_INFO_SESSION	="Info";
        /// <summary>
        /// Section names are matched only as a whole line in brackets, such as "[Text]", with no
        /// surrounding spaces.
        /// </summary>
        private static string					LANG_TEXT_SESSION	="Text";

        // 語系檔的屬性字串定義
        private static string					CODEPAGE			="CodePage";
        /// <summary>
        /// Keys looked up in the Info section, each on a line such as "Version&lt;TAB&gt;value".
        /// </summary>
        private static string					VERSION				="Version";
        private static string					SAMPLE				="Sample";




        /// <summary>
        /// 取得目前語系檔的CodePage
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentLanguageCodePage()
        {
            // Before SetCurrentLanguageCodePage has matched an entry, the struct holds its
            // defaults, so this returns null.
            return m_currentLangeInformation.languageCodePage;
        }
        /// <summary>
        /// 設定工作目錄，目錄下需有".lng"的語系檔才可被使用
        /// </summary>
        /// <param name="workingDirectory"></param>
        public static void SetWorkingDirectory(string workingDirectory)
        {
            // The path is stored unchecked and is read only by the next GetAllLanguageInformation
            // call.
            m_workingDirecotry=workingDirectory;
        }
        /// <summary>
        /// 取得系統中的所有語系資訊，此資料來自所有語系檔的Info Session，預設語系"English"會自動加入
        /// </summary>
        /// <returns>語系資訊的Arraylist，類別為LanguageInformation</returns>
        public static ArrayList GetAllLanguageInformation()
        {
            // Only files directly in the folder are listed. Directory.GetFiles throws if the
            // folder does not exist, and nothing here catches it.
            string[] files=Directory.GetFiles(m_workingDirecotry,"*.lng", SearchOption.TopDirectoryOnly);

            // 將系統預設的語系檔資訊加入
            LanguageInformation li=new LanguageInformation();
            li.filePath="";
            li.languageCodePage=DEFAULT_CODEPAGE;
            li.languageSampleText="English";
            m_languageInformationList.Add(li);


            // 搜尋全部語系檔的語系資訊，將它們放到一個Arraylist中
            for(int i=0;i<files.Length;i++) {
                // All four fields are assigned before the struct is added, which the compiler
                // requires for a local struct used without new.
                LanguageInformation newli;
                newli.filePath			=files[i];
                // Each GetValue call reopens and rescans the file. A key that is missing, or a
                // file that cannot be read, leaves the field as "".
                newli.languageCodePage	=GetValue(files[i],LANG_INFO_SESSION, CODEPAGE);
                newli.languageVersion	=GetValue(files[i],LANG_INFO_SESSION, VERSION);
                newli.languageSampleText=GetValue(files[i],LANG_INFO_SESSION, SAMPLE);

                m_languageInformationList.Add(newli);
            }
            // The shared list itself is returned, so a caller's changes affect IsCodePageExisting
            // and SetCurrentLanguageCodePage.
            return m_languageInformationList;
        }
        /// <summary>
        /// 取得語系檔中某個Session下的某個屬性值
        /// </summary>
        /// <param name="filePath">語系檔的路徑</param>
        /// <param name="sessionName">Session名稱</param>
        /// <param name="valueName">屬性名稱</param>
        /// <returns>回傳該屬性值</returns>
        private static string GetValue(string filePath, string sessionName, string valueName)
        {
            // Once the "[section]" header line is seen, find stays true, so lines in any later
            // section are also tested. A line counts only if it splits on tabs into exactly two
            // fields and the first equals valueName; for example, "CodePage<TAB>950" yields "950",
            // while "CodePage<TAB>950<TAB>x" is skipped.
            try {
                // Read as UTF-8; StreamReader still follows a byte order mark if the file has
                // one.
                using(TextReader tr=new StreamReader(filePath, Encoding.UTF8)) {
                    string line="";
                    bool find=false;
                    while ((line=tr.ReadLine())!=null) {
                        if (find) {
                            string[] lineArray=line.Split('\t');
                            if (lineArray.Length==2) {
                                if (lineArray[0]==valueName) {
                                    return lineArray[lineArray.Length-1];
                                }
                            }
                        }
                        // The header test comes after the pair test, so the header line itself is
                        // never parsed as a pair.
                        if (line=="["+sessionName+"]") {
                            find=true;
                        }
                    }
                }
            }
            catch {
            }
            // Reached when the key is absent or any I/O error was swallowed above.
            return "";
        }
        /// <summary>
        /// 搜尋語系資訊集合中的某個CodePage是否存在
        /// </summary>
        /// <param name="langCodePage">語系的CodePage</param>
        /// <returns>存在/不存在</returns>
        public static bool IsCodePageExisting(string langCodePage)
        {
            // A linear scan using exact, case-sensitive string comparison.
            for(int i=0;i<m_languageInformationList.Count;i++) {
                if (((LanguageInformation)m_languageInformationList[i]).languageCodePage==langCodePage) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 設定目前的語系檔
        /// </summary>
        /// <param name="langCodePage">語系檔的CodePage</param>
        public static void SetCurrentLanguageCodePage(string langCodePage)
        {
            // The first entry with a matching code page wins. If none matches, both the current
            // language and the table stay unchanged.
            for(int i=0;i<m_languageInformationList.Count;i++) {
                LanguageInformation li=(LanguageInformation)m_languageInformationList[i];
                if (li.languageCodePage==langCodePage) {
                    m_currentLangeInformation=li;
                    // The English entry has no file, so the table is neither cleared nor reloaded;
                    // Translate returns early for it anyway.
                    if (li.filePath!="") {
                        // The table is cleared first, so keys loaded for an earlier language
                        // do not stay in it.
                        m_translationTable.Clear();
                        LoadTranslationToMemory(li.filePath,LANG_TEXT_SESSION);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 讀取欲翻譯的字串
        /// </summary>
        /// <param name="filePath">語系檔的路徑</param>
        /// <param name="sessionName">讀取哪一個Session的資料</param>
        private static void LoadTranslationToMemory(string filePath, string sessionName)
        {
            try {
                // No encoding is passed here; StreamReader then defaults to UTF-8 and still
                // follows a byte order mark.
                using (TextReader tr=new StreamReader(filePath)) {
                    string line="";
                    bool find=false;
                    while ((line=tr.ReadLine())!=null) {
                        if (find) {
                            string[] lineArray=line.Split('\t');
                            // Lines with two or more tab fields are kept and any extra fields are
                            // ignored; for example, "File<TAB>Archivo<TAB>x" maps "File" to
                            // "Archivo". The first occurrence of a key wins, and the ContainsKey
                            // check keeps Hashtable.Add from throwing on a duplicate.
                            if (lineArray.Length>=2 && !m_translationTable.ContainsKey(lineArray[0])) {
                                m_translationTable.Add(lineArray[0],lineArray[1]);
                            }
                        }
                        if (line=="["+sessionName+"]") {
                            find=true;
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// 取得翻譯表
        /// </summary>
        /// <returns></returns>
        public static Hashtable GetTranslationTable()
        {
            // Returns the live table, so a caller's edits change what Translate returns.
            return m_translationTable;
        }
        /// <summary>
        /// 翻譯文字
        /// </summary>
        /// <param name="text">要翻譯的文字</param>
        /// <returns></returns>
        public static string Translate(string text)
        {
            // The default-language check comes first, so English callers never touch the table.
            if (m_currentLangeInformation.languageCodePage==DEFAULT_CODEPAGE) {
                return text;
            }
            // No text is returned as it is: under Mono an item made with none, such as the main
            // tool strip's logo label, has null, which the table's lookup refuses.
            if (m_translationTable.Count==0 || string.IsNullOrEmpty(text)) {
                return text;
            }

            // Text with no entry in the table is returned unchanged.
            string translatedString=text;
            if (m_translationTable.ContainsKey(text)) {
                // Convert.ToString turns the stored object back into a string.
                translatedString=Convert.ToString(m_translationTable[text]);
            }
            return translatedString;
        }


        /// <summary>
        /// 翻譯每一個單獨的MenuStrip物件，這是遞廻的程序！
        /// </summary>
        /// <param name="toolStripItem"></param>
        private static void TranslateMenuStrip(ToolStripItem toolStripItem)
        {
            // Being private, this is reached only through TranslateContextMenuStrip and
            // TranslateAllControls.
            if (m_currentLangeInformation.languageCodePage==DEFAULT_CODEPAGE) {
                return;
            }
            toolStripItem.Text=Translate(toolStripItem.Text);

            // Menu items and drop-down buttons recurse into their DropDownItems, so nested
            // submenus of any depth are covered.
            if (toolStripItem is ToolStripMenuItem) {
                ToolStripMenuItem menuStripItem=(ToolStripMenuItem)toolStripItem;
                for(int i=0;i<menuStripItem.DropDownItems.Count;i++) {
                    menuStripItem.DropDownItems[i].Text=Translate(menuStripItem.DropDownItems[i].Text);
                    if (menuStripItem.DropDownItems[i]!=null) {
                        TranslateMenuStrip(menuStripItem.DropDownItems[i]);
                    }
                }
            }
            else if (toolStripItem is ToolStripDropDownButton) {
                ToolStripDropDownButton dropDownItem=(ToolStripDropDownButton)toolStripItem;
                for(int i=0;i<dropDownItem.DropDownItems.Count;i++) {
                    dropDownItem.DropDownItems[i].Text=Translate(dropDownItem.DropDownItems[i].Text);
                    if (dropDownItem.DropDownItems[i]!=null) {
                        TranslateMenuStrip(dropDownItem.DropDownItems[i]);
                    }
                }
            }
            else if (toolStripItem is ToolStripButton) {
                // Plain buttons also get their tooltip text translated.
                toolStripItem.ToolTipText=Translate(toolStripItem.ToolTipText);
            }
        }
        /// <summary>
        /// 翻譯ContextMenuStrip物件
        /// </summary>
        /// <param name="control"></param>
        public static void TranslateContextMenuStrip(ContextMenuStrip control)
        {
            if (m_currentLangeInformation.languageCodePage==DEFAULT_CODEPAGE) {
                return;
            }
            // A null menu is ignored rather than throwing.
            if (control!=null) {
                foreach(ToolStripItem toolStripItem in control.Items) {
                    TranslateMenuStrip(toolStripItem);
                }
            }
        }
        /// <summary>
        /// 翻譯Form的所有控制項
        /// </summary>
        /// <param name="controls"></param>
        public static void TranslateAllControls(Control.ControlCollection controls)
        {
            // The whole walk sits in one try, so an exception stops the remaining controls at this
            // level from being translated, with no error reported.
            try 
            {
                if (m_currentLangeInformation.languageCodePage==DEFAULT_CODEPAGE)
                {
                    return;
                }
                foreach(Control control in controls)
                {
                    // 除了DateTimePicker, TextBox之外的所有Control（包含Form）都會從這裡翻譯
                    if (!(control is DateTimePicker) && !(control is TextBox))
                    {
                        // Every control except DateTimePicker and TextBox has its own Text
                        // translated here, before the type-specific handling below.
                        control.Text = Translate(control.Text);
                    }
                    // 翻譯Label物件
                    if (control is Label)
                    {
                        control.Text = Translate(control.Text);
                    }
                    // 翻譯MenuStrip物件
                    else if (control is MenuStrip)
                    {
                        // MenuStrip derives from ToolStrip, so it is tested before the ToolStrip
                        // branch.
                        MenuStrip menuStrip = (MenuStrip)control;
                        foreach (ToolStripItem childItem in menuStrip.Items)
                        {
                            TranslateMenuStrip(childItem);
                        }
                    }
                    // 翻譯ToolStrip物件
                    else if (control is ToolStrip)
                    {
                        ToolStrip toolStrip = (ToolStrip)control;

                        toolStrip.Text = Translate(toolStrip.Text);
                        foreach (ToolStripItem childItem in toolStrip.Items)
                        {
                            TranslateMenuStrip(childItem);
                        }
                    }
                    // 翻譯StatusStrip物件
                    else if (control is StatusStrip)
                    {
                        StatusStrip statusStrip = (StatusStrip)control;
                        statusStrip.Text = Translate(statusStrip.Text);
                        foreach (ToolStripStatusLabel childComponent in statusStrip.Items)
                        {
                            childComponent.Text = Translate(childComponent.Text);
                        }
                    }
                    // 翻譯ListView物件
                    else if (control is ListView)
                    {
                        // Column headers, item text, item tooltips and group headers are
                        // translated; subitems are not.
                        ListView listView = (ListView)control;
                        foreach (ColumnHeader columnHeader in listView.Columns)
                        {
                            columnHeader.Text = Translate(columnHeader.Text);
                        }

                        foreach (ListViewItem item in listView.Items)
                        {
                            item.Text = Translate(item.Text);
                            item.ToolTipText = Translate(item.ToolTipText);
                            if (item.Group != null)
                            {
                                item.Group.Header = Translate(item.Group.Header);
                            }
                        }
                    }
                    // 翻譯DataGridView物件
                    else if (control is DataGridView)
                    {
                        // Only column header text is translated; cell values are left as they are.
                        DataGridView dataGridView = (DataGridView)control;
                        for (int i = 0; i < dataGridView.Columns.Count; i++)
                        {
                            dataGridView.Columns[i].HeaderText = Translate(dataGridView.Columns[i].HeaderText);
                        }
                    }
                    else if (control.HasChildren)
                    {
                        // Recursion happens only for controls that match none of the branches
                        // above, such as panels and group boxes, so nested forms of any depth are
                        // walked.
                        TranslateAllControls(control.Controls);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
