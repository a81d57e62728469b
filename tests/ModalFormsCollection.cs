using Xunit;

namespace NetMultiAddIn.Tests
{
	/// <summary>
	/// DevStudioHost.Run answers whichever form of the process is open, and ShowDesign's keys go to the
	/// window with the X focus: tests of commands that open modal forms run alone, one after another
	/// </summary>
	[CollectionDefinition(NAME, DisableParallelization = true)]
	public class ModalFormsCollection
	{
		public const string NAME = "Modal forms";
	}
}
