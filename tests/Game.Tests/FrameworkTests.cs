using System;
using BrivaVia;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    public class FrameworkTests : GameTest {
        [Fact]
        public void SaverPlayerPrefs_keeps_values_across_a_restart() {
            var saver = Headless.Create<SaverPlayerPrefs>("SaverPlayerPrefs");
            saver.Save(7, "gold");
            saver.Save(1.5f, "mult");
            saver.Save("Bob", "name");
            saver.Save(true, "tutorialDone");

            Headless.Reset();
            var again = Headless.Create<SaverPlayerPrefs>("SaverPlayerPrefs");

            Assert.Equal(7, again.Load<int>("gold"));
            Assert.Equal(1.5f, again.Load<float>("mult"));
            Assert.Equal("Bob", again.Load<string>("name"));
            Assert.True(again.Load<bool>("tutorialDone"));
            Assert.False(again.Exists("gems"));
        }

        [Fact]
        public void LantelinUtils_formats_countdowns() {
            var utils = Headless.Create<LantelinUtils>("LantelinUtils");
            Assert.Equal("01:01:01:01", utils.GetFormattedTime(90061));
            Assert.Equal("25:01:01", utils.GetFormattedTime_Hours(90061));
            Assert.Equal("62:05", utils.GetFormattedTime_Minutes(3725));
            Assert.Equal("--:--", utils.GetFormattedTime(-1));
        }

        [Fact]
        public void LantelinUtils_tells_a_new_calendar_day_from_elapsed_hours() {
            var utils = Headless.Create<LantelinUtils>("LantelinUtils");
            var lateEvening = new DateTime(2020, 12, 31, 23, 59, 0);
            var justAfterMidnight = new DateTime(2021, 1, 1, 0, 1, 0);
            Assert.True(utils.IsAtLeastNextDay(justAfterMidnight, lateEvening));
            Assert.False(utils.IsAtLeastNextDay(lateEvening, justAfterMidnight));
            Assert.False(utils.ElapsedAtLeastXHours(justAfterMidnight, lateEvening, 1));
        }
    }
}
