using I2.Loc;
using Xunit;

namespace Game.Tests {
    // Job 41: the game's texts come from its terms file through ScriptLocalization.
    public class LocalizationTests : GameTest {
        [Fact]
        public void ScriptLocalization_reads_the_English_terms_and_answers_a_missing_term_with_its_key() {
            Assert.Equal("Quest {VALUE}", ScriptLocalization.SP.QuestTitle);
            Assert.Equal("Are you sure?", ScriptLocalization.MM_Bazaar.AreYouSure);
            Assert.Equal("Cards/NO_SUCH_CARD_Name", ScriptLocalization.Get("Cards/NO_SUCH_CARD_Name"));
        }
    }
}
