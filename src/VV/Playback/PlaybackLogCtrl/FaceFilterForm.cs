/*
 * Shows a filter dialog whose combo boxes each pick one attribute value, and converts between
 * those selections and a compact filter string of key-letter/value-letter pairs. The caller hands
 * an existing string to SetFaceFilter, which resets every combo to its placeholder row and then
 * selects items from the pairs. Apply (buttonOK_Click) rebuilds the string from the selected
 * indices, and the caller reads it back through GetFaceFilter. Values are matched purely by
 * position in per-attribute code strings, so the item order set in the designer and the letter
 * order in those strings must stay aligned. m_faceFilter is the only state shared between the
 * decode and encode directions.
 */
using System;
using System.Windows.Forms;

namespace VV.Playback.PlaybackLogCtrl
{
    public partial class FaceFilterForm : Form
    {
        /// <summary>
        /// Holds the last string passed to SetFaceFilter or built by Apply. It is empty after
        /// construction, and empty after Apply when every combo is on its placeholder.
        /// </summary>
        private string m_faceFilter;

        public FaceFilterForm()
         {
            this.InitializeComponent();

            // Translate
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            // Items are replaced by their translations in place. Encoding and decoding use
            // SelectedIndex, not text, so translation leaves the filter string unaffected as long
            // as item count and order stay the same. The (string) cast requires every item to be a
            // string.
            for (int i = 0; i < this.comboBoxGender.Items.Count; i++)
            {
                string item = (string)this.comboBoxGender.Items[i];
                this.comboBoxGender.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxAge.Items.Count; i++)
            {
                string item = (string)this.comboBoxAge.Items[i];
                this.comboBoxAge.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxOrientation.Items.Count; i++)
            {
                string item = (string)this.comboBoxOrientation.Items[i];
                this.comboBoxOrientation.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxHat.Items.Count; i++)
            {
                string item = (string)this.comboBoxHat.Items[i];
                this.comboBoxHat.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for(int i = 0; i < this.comboBoxGlasses.Items.Count; i++)
            {
                string item = (string)this.comboBoxGlasses.Items[i];
                this.comboBoxGlasses.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxBackpack.Items.Count; i++)
            {
                string item = (string)this.comboBoxBackpack.Items[i];
                this.comboBoxBackpack.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxBag.Items.Count; i++)
            {
                string item = (string)this.comboBoxBag.Items[i];
                this.comboBoxBag.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxTop.Items.Count; i++)
            {
                string item = (string)this.comboBoxTop.Items[i];
                this.comboBoxTop.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxBottoms.Items.Count; i++)
            {
                string item = (string)this.comboBoxBottoms.Items[i];
                this.comboBoxBottoms.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxTopColor.Items.Count; i++)
            {
                string item = (string)this.comboBoxTopColor.Items[i];
                this.comboBoxTopColor.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxBottomsColor.Items.Count; i++)
            {
                string item = (string)this.comboBoxBottomsColor.Items[i];
                this.comboBoxBottomsColor.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            for (int i = 0; i < this.comboBoxMask.Items.Count; i++)
            {
                string item = (string)this.comboBoxMask.Items[i];
                this.comboBoxMask.Items[i] = LangTranslationLib.LangTranslator.Translate(item);
            }

            // Starts empty, so GetFaceFilter returns "" if the dialog is never given a filter or
            // applied.
            m_faceFilter = "";

         }

      /// <summary>
      /// Read after the dialog closes. Cancel leaves whatever SetFaceFilter last stored.
      /// </summary>
      public string GetFaceFilter()
      {
         return m_faceFilter;
      }

      /// <summary>
      /// Decodes face_filter into combo selections. A null argument throws at face_filter.Length.
      /// </summary>
      public void SetFaceFilter(string face_filter)
      {
         string genderCodes;
         string ageCodes;
         string orientationCodes;
         string hatCodes;
         string glassesCodes;
         string backpackCodes;
         string bagCodes;
         string topCodes;
         string bottomsCodes;
         string topColorCodes;
         string bottomsColorCodes;
         string maskCodes;
         string skirtCodes;

         // The letter at position i of each code string is the value for item i of the matching
         // combo, and '?' at position 0 stands for the placeholder row. buttonOK_Click keeps its
         // own copies of these strings and uses them in the opposite direction.
         genderCodes = "?MF-";
         ageCodes = "?0146-";
         orientationCodes = "?FBS-";
         hatCodes = "?YN-";
         glassesCodes = "?YN-";
         backpackCodes = "?YN-";
         bagCodes = "?YN-";
         topCodes = "?SL-";
         bottomsCodes = "?SL?-";
         topColorCodes = "?ROYGBIVKWNE-";
         bottomsColorCodes = "?ROYGBIVKWNE-";
         maskCodes = "?YN-";
         // Only 'Y', at position 3 (the Skirt row of comboBoxBottoms), can select anything here.
         // '?' is found at 0, which fails the index >= 1 test below, and any other letter is not
         // found.
         skirtCodes = "???Y";

         // Every combo is reset to its placeholder first. An attribute missing from face_filter,
         // or whose value letter is absent from its code string, therefore ends up at index 0.
         this.comboBoxGender.SelectedIndex = 0;
         this.comboBoxAge.SelectedIndex = 0;
         this.comboBoxOrientation.SelectedIndex = 0;
         this.comboBoxHat.SelectedIndex = 0;
         this.comboBoxGlasses.SelectedIndex = 0;
         this.comboBoxBackpack.SelectedIndex = 0;
         this.comboBoxBag.SelectedIndex = 0;
         this.comboBoxTop.SelectedIndex = 0;
         this.comboBoxBottoms.SelectedIndex = 0;
         this.comboBoxTopColor.SelectedIndex = 0;
         this.comboBoxBottomsColor.SelectedIndex = 0;
         this.comboBoxMask.SelectedIndex = 0;
         this.comboBoxBottoms.SelectedIndex = 0;

         int index = 0;
         // Reads two characters per step, the key and then the value. An odd-length string makes
         // the final Substring(i + 1, 1) throw ArgumentOutOfRangeException. Keys matching none of
         // the letters below are skipped, and a repeated key is settled by its last pair.
         for (int i = 0; i < face_filter.Length; i+= 2)
         {
            String keyLetter = face_filter.Substring(i, 1);
            String valueLetter = face_filter.Substring(i + 1, 1);

            if(keyLetter == "f")
            {
               // IndexOf returns the first match, so a '?' value always maps to the placeholder at
               // index 0.
               index = genderCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxGender.SelectedIndex = index;
               }
            }
            if(keyLetter == "a")
            {
               index = ageCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxAge.SelectedIndex = index;
               }
            }
            if(keyLetter == "d")
            {
               index = orientationCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxOrientation.SelectedIndex = index;
               }
            }
            if(keyLetter == "h")
            {
               index = hatCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxHat.SelectedIndex = index;
               }
            }
            if(keyLetter == "g")
            {
               index = glassesCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxGlasses.SelectedIndex = index;
               }
            }
            if(keyLetter == "b")
            {
               index = backpackCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxBackpack.SelectedIndex = index;
               }
            }
            if(keyLetter == "s")
            {
               index = bagCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxBag.SelectedIndex = index;
               }
            }
            if(keyLetter == "c")
            {
               index = topCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxTop.SelectedIndex = index;
               }
            }
            if(keyLetter == "t")
            {
               // A '?' value finds the first '?' at 0, so it never selects the Skirt row, whose
               // code is also '?'. Skirt is carried by the separate 'k' pair instead.
               index = bottomsCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxBottoms.SelectedIndex = index;
               }
            }
            if(keyLetter == "u")
            {
               index = topColorCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxTopColor.SelectedIndex = index;
               }
            }
            if(keyLetter == "n")
            {
               index = bottomsColorCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxBottomsColor.SelectedIndex = index;
               }
            }
            if(keyLetter == "m")
            {
               index = maskCodes.IndexOf(valueLetter);
               if (index >= 0)
               {
                  this.comboBoxMask.SelectedIndex = index;
               }
            }
            // For example, Apply with Skirt selected writes "t?" and later "kY". Decoding "t?"
            // selects index 0, then "kY" finds 'Y' at 3 and selects Skirt; this relies on 'k'
            // coming after 't' in the string. The index >= 1 test makes "k?" (IndexOf gives 0)
            // leave the Bottoms choice alone.
            if (keyLetter == "k")
            {
                index = skirtCodes.IndexOf(valueLetter);
                if (index >= 1)
                {
                    this.comboBoxBottoms.SelectedIndex = index;
                }
            }
         }

         // Stored exactly as given, including pairs that were ignored, so GetFaceFilter returns
         // the caller's string until Apply replaces it.
         m_faceFilter = face_filter;
      }

      /// <summary>
      /// Every combo must have SelectedIndex &gt;= 0, which SetFaceFilter guarantees by resetting
      /// them. An index of -1 (no item chosen) makes Substring throw. The result is always 13
      /// pairs, 26 characters, in a fixed key order.
      /// </summary>
      private void buttonOK_Click(object sender, EventArgs e)
      {
         string genderCodes = "?MF-";
         string ageCodes = "?0146-";
         string orientationCodes = "?FBS-";
         string hatCodes = "?YN-";
         string glassesCodes = "?YN-";
         string backpackCodes = "?YN-";
         string bagCodes = "?YN-";
         string topCodes = "?SL-";
         string bottomsCodes = "?SL?-";
         string topColorCodes = "?ROYGBIVKWNE-";
         string bottomsColorCodes = "?ROYGBIVKWNE-";
         string maskCodes = "?YN-";
         // Indexed by the comboBoxBottoms selection: position 3 gives 'Y' and position 4 gives
         // '-'. The 'k' pair therefore marks a Skirt or Unrecognized choice, and every other row
         // gives "k?".
         string skirtCodes = "???Y-";
         
         m_faceFilter  = "f" + genderCodes.Substring(this.comboBoxGender.SelectedIndex, 1);
         m_faceFilter += "a" + ageCodes.Substring(this.comboBoxAge.SelectedIndex, 1);
         m_faceFilter += "d" + orientationCodes.Substring(this.comboBoxOrientation.SelectedIndex, 1);
         m_faceFilter += "h" + hatCodes.Substring(this.comboBoxHat.SelectedIndex, 1);
         m_faceFilter += "g" + glassesCodes.Substring(this.comboBoxGlasses.SelectedIndex, 1);
         m_faceFilter += "b" + backpackCodes.Substring(this.comboBoxBackpack.SelectedIndex, 1);
         m_faceFilter += "s" + bagCodes.Substring(this.comboBoxBag.SelectedIndex, 1);
         m_faceFilter += "c" + topCodes.Substring(this.comboBoxTop.SelectedIndex, 1);
         m_faceFilter += "t" + bottomsCodes.Substring(this.comboBoxBottoms.SelectedIndex, 1);
         m_faceFilter += "u" + topColorCodes.Substring(this.comboBoxTopColor.SelectedIndex, 1);
         m_faceFilter += "n" + bottomsColorCodes.Substring(this.comboBoxBottomsColor.SelectedIndex, 1);
         m_faceFilter += "m" + maskCodes.Substring(this.comboBoxMask.SelectedIndex, 1);
         m_faceFilter += "k" + skirtCodes.Substring(this.comboBoxBottoms.SelectedIndex, 1);

         // Indices are never negative once the Substring calls above succeed, so the sum is 0 only
         // when every combo is on its placeholder. In that case the filter collapses to "" instead
         // of "f?a?d?...k?". comboBoxBottoms is counted twice, which does not change the zero
         // test.
         if (this.comboBoxGender.SelectedIndex +
             this.comboBoxAge.SelectedIndex +
             this.comboBoxOrientation.SelectedIndex +
             this.comboBoxHat.SelectedIndex +
             this.comboBoxGlasses.SelectedIndex +
             this.comboBoxBackpack.SelectedIndex +
             this.comboBoxBag.SelectedIndex +
             this.comboBoxTop.SelectedIndex +
             this.comboBoxBottoms.SelectedIndex +
             this.comboBoxTopColor.SelectedIndex +
             this.comboBoxBottomsColor.SelectedIndex +
             this.comboBoxMask.SelectedIndex +
             this.comboBoxBottoms.SelectedIndex
             == 0)
         {
            m_faceFilter = "";
         }

         // The button's DialogResult is OK, so a ShowDialog caller can tell Apply from Cancel
         // before reading GetFaceFilter.
         this.Close();
      }

        /// <summary>
        /// Clears the filter by decoding all-'?' pairs, which puts every combo on its placeholder;
        /// "k?" gives index 0 and is skipped. The dialog stays open, and m_faceFilter now holds
        /// this all-'?' string rather than "", so pressing Cancel after clearing returns that
        /// string.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetFaceFilter("f?a?d?h?g?b?s?c?t?u?n?m?k?");
        }
    }
}
