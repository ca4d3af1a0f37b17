/*
 * Holds process-wide translation state for a Windows Forms UI, read from tab-separated .lng files.
 * SetWorkingDirectory comes first, then GetAllLanguageInformation fills the shared language list,
 * and only after that can IsCodePageExisting or SetCurrentLanguageCodePage find a code page.
 * Choosing a language that has a file loads its Text section into a shared hashtable. Translate
 * looks text up in that table, and the control and menu walkers apply it to every Text property
 * they reach. All state is static, so every caller sees the same list and table.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace SS
{
	internal class LangTranslator
	{
		/// <summary>
		/// Code page of the built-in English entry, which has no file; choosing it loads nothing.
		/// </summary>
		public static string DEFAULT_CODEPAGE = "-1";

		private static string m_workingDirecotry = string.Empty;
		public static void SetWorkingDirectory(string workingDirectory)
		{
			m_workingDirecotry = workingDirectory;
		}

		//////////////////////////////////////////////////////////////////////////
		// get all support language information
		//////////////////////////////////////////////////////////////////////////
		public struct LanguageInformation
		{
			public string filePath;
			public string languageCodePage;
			public string languageVersion;
			public string languageSampleText;
		};

		private static ArrayList m_languageInformationList = new ArrayList();
		/// <summary>
		/// Adds the English entry first, then one entry per .lng file directly in the working
		/// directory, with subfolders not searched. Because LanguageInformation is a struct, each
		/// Add boxes a copy, so reusing lfInfo doesn't alter stored entries; the English entry's
		/// languageVersion stays null.
		/// </summary>
		public static ArrayList GetAllLanguageInformation()
		{
			// search for all language file
			string[] allFiles = Directory.GetFiles(m_workingDirecotry, "*.lng", SearchOption.TopDirectoryOnly);

			// first language is English
			LanguageInformation lfInfo = new LanguageInformation();
			lfInfo.filePath = string.Empty;
			lfInfo.languageCodePage = DEFAULT_CODEPAGE;
			lfInfo.languageSampleText = "English";
			m_languageInformationList.Add(lfInfo);

			// process all language files
			for(int i=0; i<allFiles.Length; i++)
			{
				lfInfo.filePath = allFiles[i];
				lfInfo.languageCodePage = GetValue(allFiles[i], LANG_INFO_SESSION, CODEPAGE);
				lfInfo.languageVersion = GetValue(allFiles[i], LANG_INFO_SESSION, VERSION);
				lfInfo.languageSampleText = GetValue(allFiles[i], LANG_INFO_SESSION, SAMPLE);
				
				m_languageInformationList.Add(lfInfo);
			}

			return m_languageInformationList;
		}

		/// <summary>
		/// Reads the file as UTF-16 and looks for a line that is exactly the bracketed section name
		/// plus one tab. After it, a line splitting on tabs into exactly two parts is a key and
		/// value: "Version", tab, "2" returns "2", while a line with two tabs gives three parts and
		/// is skipped. The flag is never cleared, so later sections are searched too. A read error
		/// or a missing key yields an empty string.
		/// </summary>
		private static string GetValue(string filePath, string sessionName, string valueName)
		{
			try
			{
				// open file
				using(TextReader rd = new StreamReader(filePath, Encoding.Unicode))
				{
					// read file line by line
					string tempString = string.Empty;
					string[] values;
					bool isSessionFound = false;
					while((tempString = rd.ReadLine()) != null)
					{
						// once the session is found, look for the requested value
						if(isSessionFound)
						{
							// exact the LHS and RHS for each line
							values = tempString.Split('\x0009');
							if(values.Length == 2)
							{
								// if LHS = valueName
								//	return RHS
								if(values[0] == valueName)
								{
									return values[values.Length-1];
								}
							}
						}

						// detect session header
						if(tempString == ("[" + sessionName + "]\x0009"))
						{
							isSessionFound = true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			// can't find anything
			return string.Empty;
		}

		//////////////////////////////////////////////////////////////////////////
		// process language validation
		//////////////////////////////////////////////////////////////////////////
		public static bool IsCodePageExisting(string langCodePage)
		{
			// Finds nothing until GetAllLanguageInformation has filled the list.
			for(int i=0; i<m_languageInformationList.Count; i++)
			{
				if(((LanguageInformation)m_languageInformationList[i]).languageCodePage == langCodePage)
					return true;
			}

			return false;
		}

		//////////////////////////////////////////////////////////////////////////
		// process language translation
		//////////////////////////////////////////////////////////////////////////
		private static string LANG_INFO_SESSION = "Info";
		private static string LANG_TEXT_SESSION = "Text";
		private static string CODEPAGE = "CodePage";
		private static string VERSION = "Version";
		private static string SAMPLE = "Sample";

		private static LanguageInformation m_currentLangeInformation;
		/// <summary>
		/// Takes the first entry whose code page matches; an unknown code page leaves the current
		/// language and the table as they were.
		/// </summary>
		public static void SetCurrentLanguageCodePage(string langCodePage)
		{
			for(int i=0; i<m_languageInformationList.Count; i++)
			{
				LanguageInformation lfInfo = (LanguageInformation)m_languageInformationList[i];

				// initial translation hash table by LHS and RHS
				if(lfInfo.languageCodePage == langCodePage)
				{
					m_currentLangeInformation = lfInfo;
					if(lfInfo.filePath != string.Empty)
						LoadTranslationToMemory(lfInfo.filePath, LANG_TEXT_SESSION);

					break;
				}
			}
		}

		private static Hashtable m_translationTable = new Hashtable();
		/// <summary>
		/// This reader uses StreamReader's default encoding with byte-order-mark detection, unlike
		/// GetValue, so a UTF-16 file needs a BOM to read correctly here. When a key repeats, the
		/// first value is kept because later ones are skipped rather than overwriting.
		/// </summary>
		private static void LoadTranslationToMemory(string filePath, string sessionName)
		{
			try
			{
				// open file
				using(TextReader rd = new StreamReader(filePath))
				{
					// read file line by line
					string tempString = string.Empty;
					bool isSessionFound = false;
					while((tempString = rd.ReadLine()) != null)
					{
						// once the session is found, read every translation entry
						if(isSessionFound)
						{
							// exact the LHS and RHS for each line
							string[] values = tempString.Split('\x0009');
							if(values.Length == 2)
							{
								if(!m_translationTable.ContainsKey(values[0]))
									m_translationTable.Add(values[0], values[1]);
							}
						}

						// detect session header
						if(tempString == ("[" + sessionName + "]\x0009"))
						{
							isSessionFound = true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		public static Hashtable GetTranslationTable()
		{
			return m_translationTable;
		}

		/// <summary>
		/// An empty table or empty text returns the input unchanged, as does a key with no entry,
		/// which is also printed in lower case to the console. Null text with a non-empty table
		/// reaches ContainsKey, which throws for a null key.
		/// </summary>
		public static string Translate(string text)
		{
			if(m_translationTable.Count == 0 || text == "")
				return text;

			string translatedText = text;
			if(m_translationTable.ContainsKey(text))
			{
				translatedText = Convert.ToString(m_translationTable[text]);
			}
			else
			{
				Console.WriteLine(text.ToLower());
			}

			return translatedText;
		}

		/// <summary>
		/// Walks items depth first: the item's own text, then each drop-down child, recursing into
		/// children; items that are neither menu items nor drop-down buttons only get their own
		/// text translated.
		/// </summary>
		private static void TranslateMenuStrip(ToolStripItem toolStripItem)
		{
			toolStripItem.Text = LangTranslator.Translate(toolStripItem.Text);
			if(toolStripItem is ToolStripMenuItem)
			{
				ToolStripMenuItem menuItem = (ToolStripMenuItem)toolStripItem;
				for(int i=0; i<menuItem.DropDownItems.Count; i++)
				{
					menuItem.DropDownItems[i].Text = LangTranslator.Translate(menuItem.DropDownItems[i].Text);
					if(menuItem.DropDownItems[i] != null)
						TranslateMenuStrip(menuItem.DropDownItems[i]);
				}
			}
			else if(toolStripItem is ToolStripDropDownButton)
			{
				ToolStripDropDownButton dropDownButton = (ToolStripDropDownButton)toolStripItem;
				for(int i=0; i<dropDownButton.DropDownItems.Count; i++)
				{
					dropDownButton.DropDownItems[i].Text = LangTranslator.Translate(dropDownButton.DropDownItems[i].Text);
					if(dropDownButton.DropDownItems[i] != null)
						TranslateMenuStrip(dropDownButton.DropDownItems[i]);
				}
			}
		}

		/// <summary>
		/// A null strip is ignored.
		/// </summary>
		public static void TranslateContextMenuStrip(ContextMenuStrip control)
		{
			if(control != null)
			{
				ContextMenuStrip contextMenuStrip = control;
				foreach(ToolStripItem toolSrpiItem in contextMenuStrip.Items)
				{
					LangTranslator.TranslateMenuStrip(toolSrpiItem);
				}
			}

			return;
		}

		/// <summary>
		/// Text in DateTimePicker and TextBox controls is left alone so their contents aren't run
		/// through the table. MenuStrip derives from ToolStrip, so it is tested first; strip items
		/// are walked through TranslateMenuStrip, and other controls with children are recursed
		/// into. Each call has its own empty catch, so an exception stops only the collection at
		/// that level.
		/// </summary>
		public static void TranslateAllControls(Control.ControlCollection controls)
		{
			try
			{
				foreach(Control control in controls)
				{
					if(control is DateTimePicker || control is TextBox)
					{
					}
					else
					{
						control.Text = LangTranslator.Translate(control.Text);
					}

					if(control is MenuStrip)
					{
						MenuStrip menuStrip = (MenuStrip)control;
						foreach(ToolStripItem toolSrpiItem in menuStrip.Items)
						{
							LangTranslator.TranslateMenuStrip(toolSrpiItem);
						}
					}
					else if(control is ToolStrip)
					{
						ToolStrip toolStrip = (ToolStrip)control;
						toolStrip.Text = LangTranslator.Translate(toolStrip.Text);

						foreach(ToolStripItem toolSrpiItem in toolStrip.Items)
						{
							LangTranslator.TranslateMenuStrip(toolSrpiItem);
						}
					}
					else if(control.HasChildren)
					{
						TranslateAllControls(control.Controls);
					}
				}
			}
			catch
			{
			}

			return;
		}
	}
}
