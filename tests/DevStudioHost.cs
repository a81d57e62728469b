using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevStudio;
using Xunit;

// the hosts share one WinForms and Application.OpenForms: their tests must not run at the same time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetMultiAddIn.Tests
{
	/// <summary>
	/// The stand-in DevStudio with NetWrapper connected, as DevStudio.exe starts it, without its window.
	/// Modal dialogs the commands open are answered from a timer on the same thread.
	/// </summary>
	public sealed class DevStudioHost
	{
		/// <summary>
		/// bin lies two folders above the folder of the test assembly.
		/// </summary>
		public static readonly string BinDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(DevStudioHost).Assembly.Location), "..", "..", "bin"));

		public readonly DevStudioApplication App = new DevStudioApplication();

		public DevStudioHost()
		{
			App.Connect(Path.Combine(BinDir, "NetWrapper.dll"));
		}

		/// <summary>
		/// a new document holding sText, lines nFrom..nTo selected (none when nFrom is 0)
		/// </summary>
		public TextDocument Open(string sName, string sText, int nFrom = 0, int nTo = 0)
		{
			string sFile = Path.Combine(Path.GetTempPath(), "nmai-tests", sName);
			Directory.CreateDirectory(Path.GetDirectoryName(sFile));
			File.WriteAllText(sFile, sText);
			TextDocument doc = App.DocumentList.OpenFile(sFile);
			doc.Text = sText;
			// Clears any selection left from opening, so nFrom 0 really means nothing selected.
			doc.Sel.Select(0, 0);
			if (nFrom > 0)
				doc.Sel.SelectLines(nFrom, nTo);
			return doc;
		}

		/// <summary>
		/// runs the command; each modal form it opens is handed to the next answer, in order, one more fails
		/// </summary>
		public void Run(string sCommand, params Action<Form>[] answers)
		{
			Answer(() => App.InvokeCommand(sCommand), answers);
		}

		/// <summary>
		/// calls call; each modal form it opens is handed to the next answer, in order
		/// </summary>
		public static void Answer(Action call, params Action<Form>[] answers)
		{
			int nAnswer = 0;
			Exception exAnswer = null;
			// A WinForms timer ticks on this thread. The modal loops of the dialogs keep pumping
			// its messages while call() blocks.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				Form frm = null;
				foreach (Form f in System.Windows.Forms.Application.OpenForms)
				{
					// Takes the last matching form in OpenForms. The tag keeps a form that is
					// still open on the next tick from being answered twice.
					if (f.Visible && f.Modal && f.Tag as string != "answered")
						frm = f;
				}
				if (frm == null)
					return;
				frm.Tag = "answered";
				try
				{
					// An extra form throws here; the catch below closes it so call() can return,
					// and the error is rethrown afterwards.
					if (nAnswer >= answers.Length)
						throw new InvalidOperationException("'" + frm.Text + "' stays open unanswered");
					answers[nAnswer++](frm);
				}
				catch (Exception ex)
				{
					exAnswer = ex;
					frm.DialogResult = DialogResult.Cancel;
				}
			};
			timer.Start();
			try
			{
				call();
			}
			finally
			{
				timer.Stop();
			}
			if (exAnswer != null)
				throw exAnswer;
			// Fails when fewer forms opened than answers were given.
			Assert.Equal(answers.Length, nAnswer);
		}

		/// <summary>
		/// answers a message box with answer (Cancel closes it), keeping its text
		/// </summary>
		public static Action<Form> MessageBox(Action<string> check, DialogResult answer = DialogResult.Cancel)
		{
			return delegate (Form frm)
			{
				// Without this private field, the form's caption is handed on instead.
				FieldInfo fi = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				check(fi != null ? (string)fi.GetValue(frm) : frm.Text);
				frm.DialogResult = answer;
			};
		}

		public static T Find<T>(Control parent, string sName = null) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				// Depth first; the first match in control order wins.
				if (c is T && (sName == null || c.Name == sName))
					return (T)c;
				T t = Find<T>(c, sName);
				if (t != null)
					return t;
			}
			return null;
		}

		public static void Click(Control parent, string sButton)
		{
			// Find gives null for an unknown name, so a wrong button name ends in a
			// NullReferenceException.
			Find<Button>(parent, sButton).PerformClick();
		}
	}
}
