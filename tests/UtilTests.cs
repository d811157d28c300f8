/*
 * Checks the Util helpers used by the kiosk. Settings are read through the static
 * GlobalVariables.Self, and bool switches assigned in code are read back. String and nullable
 * conversions fall back to 0 or false. TransConvert copies properties by name between two object
 * graphs.
 */
using System.Linq;
using System.Reflection;
using Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Inner and InnerCopy differ only in the Owner type, so a nested object has to be mapped to
    /// its counterpart type rather than assigned.
    /// </summary>
    public class Inner { public string Name { get; set; } public Source Owner { get; set; } }
    public class InnerCopy { public string Name { get; set; } public Target Owner { get; set; } }
    /// <summary>
    /// Size is int here and long on Target; the test expects that property to be skipped.
    /// </summary>
    public class Source { public string Text { get; set; } public int Count { get; set; } public int Size { get; set; } public Inner Child { get; set; } }
    public class Target { public string Text { get; set; } public int Count { get; set; } public long Size { get; set; } public InnerCopy Child { get; set; } }

    /// <summary>
    /// Shares the collection with the form tests, since both change the same static settings.
    /// </summary>
    [Collection("kiosk")]
    public class UtilTests
    {
        [Fact]
        public void SettingsAreReadThroughGlobalVariables()
        {
            Assert.Equal("测试医院", GlobalVariables.Self.HospitalName);
            Assert.Equal(3, GlobalVariables.Self.ButtonCount);
            Assert.True(GlobalVariables.Self.IsShowPrint);
            // Index 1 returns the raw comma-separated setting of the first button, and index 0
            // returns null. A name lookup for a missing key such as TakeNumber9 throws
            // KeyNotFoundException instead.
            Assert.Equal("1,D10,,,普通门诊,A", GlobalVariables.Self.GetTakeNumberValue(1));
            Assert.Null(GlobalVariables.Self.GetTakeNumberValue(0));
            Assert.Equal("3,D12,,DR12,刘主任,C", GlobalVariables.Self.GetTakeNumberValue("TakeNumber3"));
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => GlobalVariables.Self.GetTakeNumberValue("TakeNumber9"));
        }

        [Fact]
        public void SwitchesAssignedInCodeAreReadBack()
        {
            // Covers every public bool property of the static class, including any added later.
            foreach (PropertyInfo p in typeof(GlobalVariables.Self).GetProperties().Where(p => p.PropertyType == typeof(bool)))
            {
                // The finally block clears each property's private backing field, found
                // case-insensitively, so the next read comes from configuration again.
                try
                {
                    p.SetValue(null, true);
                    Assert.True((bool)p.GetValue(null), p.Name);
                    p.SetValue(null, false);
                    Assert.False((bool)p.GetValue(null), p.Name);
                }
                finally
                {
                    //恢复为未赋值，重新读取配置
                    typeof(GlobalVariables.Self).GetField("_" + p.Name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.IgnoreCase).SetValue(null, null);
                }
            }
        }

        /// <summary>
        /// Only "True" or "1" turns the switch on; any other text, such as "yes", turns it off.
        /// </summary>
        [Theory]
        [InlineData("True", true)]
        [InlineData("1", true)]
        [InlineData("yes", false)]
        public void V81ReaderSwitchAcceptsTrueOrOne(string value, bool expected)
        {
            KioskFixture.Setting("Use_V8.1_Reader_Model", value);
            try
            {
                Assert.Equal(expected, GlobalVariables.Self.Use_V81_Reader_Model);
            }
            finally
            {
                // Restores the fixture's value of this setting for the tests that follow.
                KioskFixture.Setting("Use_V8.1_Reader_Model", "True");
            }
        }

        [Fact]
        public void ConversionsGiveZeroOrFalseForBadInput()
        {
            // Null and non-numeric text give 0, surrounding spaces are ignored, and a null int?
            // also gives 0.
            Assert.Equal(0, "abc".ToInt());
            Assert.Equal(0, ((string)null).ToInt());
            Assert.Equal(12, " 12 ".ToInt());
            Assert.Equal(60, Extensions.ToInt((int?)60));
            Assert.Equal(0, Extensions.ToInt((int?)null));
            Assert.False("maybe".ToBool());
            Assert.True("true".ToBool());
            Assert.True("1".ToBool());
        }

        [Fact]
        public void TransConvertCopiesSameNamesMapsNestedAndSkipsMismatches()
        {
            Source source = new Source { Text = "a", Count = 2, Size = 3, Child = new Inner { Name = "n" } };
            // Text and Count copy across. Size stays at its default of 0 because int and long do
            // not match. Child becomes a new InnerCopy carrying Name.
            Target target = TransConvert<Source, Target>.Trans(source);
            Assert.Equal("a", target.Text);
            Assert.Equal(2, target.Count);
            Assert.Equal(0L, target.Size);
            Assert.Equal("n", target.Child.Name);
            Assert.Null(target.Child.Owner);
            // A null nested object stays null on the target, with no empty InnerCopy created.
            Assert.Null(TransConvert<Source, Target>.Trans(new Source { Text = "b" }).Child);
        }
    }
}
