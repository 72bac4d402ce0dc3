using System.IO;
using BrivaVia;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    // Job 38: CustomData downloads its JSON file and holds the values it lists.
    public class MessagesAndCustomDataTests : GameTest {
        [Fact]
        public void CustomData_loads_the_values_listed_in_its_file() {
            string file = Path.Combine(Application.persistentDataPath, "customData.json");
            File.WriteAllText(file, "{\"customBools\":[true,false],\"customInts\":[3,40],"
                + "\"customFloats\":[0.5],\"customStrings\":[\"a,b\",\"c\"]}");
            var customData = Headless.Create<CustomData>("CustomData");
            customData.customDataUrl = "file://" + file;

            Headless.Settle();

            Assert.True(customData.IsReady);
            Assert.Equal(new[] { true, false }, customData.Data.custom_bools);
            Assert.Equal(new[] { 3, 40 }, customData.Data.custom_ints);
            Assert.Equal(new[] { 0.5f }, customData.Data.custom_floats);
            Assert.Equal(new[] { "a,b", "c" }, customData.Data.custom_strings);
        }
    }
}
