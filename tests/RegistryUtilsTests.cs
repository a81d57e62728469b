/*
 * Checks the profile helpers under a test section: keys never written give the caller's default,
 * or "" and 0 without one, and written strings, integers and fonts read back equal. The two tests
 * use different key names, so values written by one do not reach the other.
 */
using System.Drawing;
using VS6AddInUtils;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class RegistryUtilsTests
	{
		private const string SECTION = "TestsRegistryUtils";

		[Fact]
		public void UnsetValuesGiveTheDefaults()
		{
			Assert.Equal("", RegistryUtils.GetProfileString(SECTION, "NoString"));
			Assert.Equal("def", RegistryUtils.GetProfileString(SECTION, "NoString", "def"));
			Assert.Equal(0, RegistryUtils.GetProfileInt(SECTION, "NoInt"));
			Assert.Equal(7, RegistryUtils.GetProfileInt(SECTION, "NoInt", 7));
			Font f = new Font("Courier New", 9f);
			// Assert.Same requires that the default font object itself is returned.
			Assert.Same(f, RegistryUtils.GetProfileFont(SECTION, "NoFont", f));
		}

		[Fact]
		public void WrittenValuesAreReadBack()
		{
			// The tab inside the value must survive the round trip.
			RegistryUtils.WriteProfileString(SECTION, "String", "a\tb");
			RegistryUtils.WriteProfileInt(SECTION, "Int", 42);
			RegistryUtils.WriteProfileFont(SECTION, "Font", new Font("Courier New", 10.5f, FontStyle.Bold));

			Assert.Equal("a\tb", RegistryUtils.GetProfileString(SECTION, "String", "def"));
			Assert.Equal(42, RegistryUtils.GetProfileInt(SECTION, "Int", 7));
			// The default is null here, so a font that was not stored fails at f.SizeInPoints.
			Font f = RegistryUtils.GetProfileFont(SECTION, "Font", null);
			Assert.Equal(10.5f, f.SizeInPoints);
			Assert.Equal(FontStyle.Bold, f.Style);
		}
	}
}
