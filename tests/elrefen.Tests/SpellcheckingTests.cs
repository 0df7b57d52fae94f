/*
 * Uses the installed Mongolian dictionary directly: a known word passes, a misspelling fails and
 * gets монгол among its suggestions, and щщщщщщ gets no suggestions.
 */
using Xunit;

namespace elrefen.Tests
{
    public class SpellcheckingTests
    {
        [Fact]
        public void DictionaryChecksWordsAndSuggests()
        {
            global::Spellchecking.Word dictionary = new global::Spellchecking.Word();
            Assert.True(dictionary.checkValid("хүүхдүүд"));
            Assert.False(dictionary.checkValid("монгл"));
            Assert.Contains("монгол", dictionary.getSuggestionList("монгл"));
            Assert.Empty(dictionary.getSuggestionList("щщщщщщ"));
        }
    }
}
