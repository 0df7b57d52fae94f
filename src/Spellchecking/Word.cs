/*
 * Wraps one Hunspell word list, loaded from a fixed system path when the object is built:
 * checkValid asks whether a word is known, and getSuggestionList copies the dictionary's
 * suggestions into a new list.
 */
using System.Collections.Generic;
using WeCantSpell.Hunspell;

namespace Spellchecking
{
    /// <summary>
    /// The Mongolian dictionary: Debian's hunspell-mn, read by WeCantSpell.Hunspell.
    /// </summary>
    public class Word
    {
        private const string DictionaryPath = "/usr/share/hunspell/mn_MN.dic";

        private readonly WordList wordList;

        public Word()
        {
            this.wordList = WordList.CreateFromFiles(DictionaryPath);
        }

        public bool checkValid(string word)
        {
            return this.wordList.Check(word);
        }

        public List<string> getSuggestionList(string word)
        {
            return new List<string>(this.wordList.Suggest(word));
        }
    }
}
