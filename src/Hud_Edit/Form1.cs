/*
 * Keeps the selected VDU's type string in step with the VDU Editor's ten check boxes. Each box's
 * CheckedChanged handler passes the box and its one word to setVduWord. setVduWord edits
 * vduStrings at currentIndex, the sprite selected in MainClass, and does nothing when that
 * sprite's name lacks "VDU". Type words are separated by single spaces, so a removed word leaves
 * the rest rejoined with single spaces.
 */
using System;

namespace Hud_Edit
{
    public partial class MainClass
    {
        private void targetCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.targetCB, "Target");
        }

        private void objectiveCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.objectiveCB, "Objective");
        }

        private void weaponCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.weaponCB, "Weapon");
        }

        private void commCB_CheckedChanged(object sender, EventArgs e)
        {
            // The stored word is COMM in capitals, though the box reads Comm.
            this.setVduWord(this.vduEditor.commCB, "COMM");
        }

        private void navCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.navCB, "Nav");
        }

        private void viewCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.viewCB, "View");
        }

        private void damageCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.damageCB, "Damage");
        }

        private void manifestCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.manifestCB, "Manifest");
        }

        private void targetManifestCB_CheckedChanged(object sender, EventArgs e)
        {
            // The stored word has no space, unlike the box text "Target Manifest".
            this.setVduWord(this.vduEditor.targetManifestCB, "TargetManifest");
        }

        private void messageCB_CheckedChanged(object sender, EventArgs e)
        {
            this.setVduWord(this.vduEditor.messageCB, "Message");
        }

        // adds the word to the selected VDU's type, or removes that whole word; a word is there when
        // treeView1_AfterSelect would check its box (Target as a whole word, TargetManifest holding it),
        // so that selecting a VDU never changes its type
        private void setVduWord(System.Windows.Forms.CheckBox checkBox, string word)
        {
            if (!this.spriteName[currentIndex].Contains("VDU")) return;
            System.Collections.Generic.List<string> words = new System.Collections.Generic.List<string>(this.vduStrings[currentIndex].Split(' '));
            // Target needs a whole-word match, because a substring test would find it inside
            // TargetManifest. The other words match as substrings, so with the type "Nav
            // TargetManifest" Target is not found but Manifest is.
            bool found = word == "Target" ? words.Contains(word) : this.vduStrings[currentIndex].Contains(word);
            // Appending and then trimming avoids a leading space when the type was empty: ""
            // becomes "Nav".
            if (checkBox.Checked && !found)
                this.vduStrings[currentIndex] = (this.vduStrings[currentIndex] + " " + word).Trim();
            // Unchecking removes every exact copy of the word, and the string is rewritten only if
            // one was removed: "Target Nav" without Target gives "Nav".
            if (!checkBox.Checked && words.RemoveAll(delegate(string s) { return s == word; }) > 0)
                this.vduStrings[currentIndex] = string.Join(" ", words.ToArray());
        }
    }
}
