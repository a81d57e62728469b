/*
 * Drives the SnippetManager window through a DevStudioHost and checks the snippet farm file that
 * it saves when it closes. The constructor takes any existing farm file aside and deletes it, so
 * each test starts with no file, and Dispose closes every snippet window, deletes the test's file
 * and writes back the kept one. Drag-drop, key and label-edit events are raised by calling the
 * controls' protected On methods by reflection. Each Toggle run opens the window if none is shown
 * and closes it otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SnippetManager;
using Xunit;

namespace NetMultiAddIn.Tests
{
	public class SnippetManagerTests : IDisposable
	{
		// AssemblyCompany and AssemblyProduct of SnippetManager.dll: the farm's file lives under them
		private const string COMPANY = "NetMultiAddIn";
		private const string PRODUCT = "SnippetManager";

		private readonly DevStudioHost m_Host = new DevStudioHost();
		/// <summary>
		/// The path depends only on company and product, so the tests and the window use the same
		/// file.
		/// </summary>
		private readonly string m_sFile = SnippetFarm.GetFilename(COMPANY, PRODUCT);
		private readonly byte[] m_Kept;

		public SnippetManagerTests()
		{
			m_Kept = File.Exists(m_sFile) ? File.ReadAllBytes(m_sFile) : null;
			// File.Delete does nothing when the file is missing.
			File.Delete(m_sFile);
		}

		public void Dispose()
		{
			// The forms are copied to an array because disposing a form removes it from OpenForms.
			foreach (SnippetWindow w in Application.OpenForms.OfType<SnippetWindow>().ToArray())
				w.Dispose();
			Application.DoEvents();
			File.Delete(m_sFile);
			if (m_Kept != null)
				File.WriteAllBytes(m_sFile, m_Kept);
		}

		/// <summary>
		/// the command, then the events that tell the X server the window's name or its end
		/// </summary>
		private void Toggle(params Action<Form>[] answers)
		{
			m_Host.Run("SnippetManager", answers);
			// DoEvents lets those messages be handled before the caller looks for the window.
			Application.DoEvents();
		}

		private static SnippetWindow Window()
		{
			// SingleOrDefault throws if two windows are open, so this also checks there is only
			// one.
			return Application.OpenForms.OfType<SnippetWindow>().SingleOrDefault();
		}

		private static void Raise(Control c, string sOn, EventArgs e)
		{
			c.GetType().GetMethod(sOn, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		private static void Drop(ListView lv, string sText)
		{
			// The data object holds plain text, and Copy is both the allowed and the chosen
			// effect.
			Raise(lv, "OnDragDrop", new DragEventArgs(new DataObject(sText), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		[Fact]
		public void ToggleOpensTheWindowWithTheSavedStoresAndClosesIt()
		{
			// The empty store must still get its own tab, in the saved order.
			SnippetFarm farm = new SnippetFarm(PRODUCT);
			farm.Add(new SnippetStore("Loops"));
			farm[0].Add(new Snippet("for", "for (int i = 0; i < n; i++)\n{\n}\n"));
			farm.Add(new SnippetStore("Empty"));
			SnippetFarm.Save(farm, COMPANY, PRODUCT);

			Toggle();
			SnippetWindow w = Window();
			Assert.Equal(SnippetWindow.CaptionText, w.Text);
			TabControl tc = DevStudioHost.Find<TabControl>(w);
			Assert.Equal(new[] { "Loops", "Empty" }, tc.TabPages.Cast<TabPage>().Select(tp => tp.Text));
			Assert.Equal(new[] { "for" }, DevStudioHost.Find<ListView>(tc.TabPages[0]).Items.Cast<ListViewItem>().Select(i => i.Text));

			Toggle();
			Assert.Null(Window());
		}

		[Fact]
		public void DroppedTextsAndNewStoresAreSavedWhenTheWindowClosesAndShownAgain()
		{
			string sCode = "\tif (p)\r\n\t\tdelete p;\n" + new string('x', 100);
			// Worked: the first 100 characters are "\tif (p)\r\n\t\tdelete p;\n" (21 characters)
			// and 79 x; the controls become blanks, the leading blank is trimmed and "..." is
			// appended.
			string sName = "if (p)    delete p; " + new string('x', 79) + "...";	// first 100 characters, controls as blanks, trimmed

			Toggle();	// no file yet: a new farm with one store
			SnippetWindow w = Window();
			TabControl tc = DevStudioHost.Find<TabControl>(w);
			Drop(DevStudioHost.Find<ListView>(tc.TabPages[0]), sCode);
			// The first context menu item adds a store, which becomes tab 1.
			tc.ContextMenu.MenuItems[0].PerformClick();	// New Store
			Drop(DevStudioHost.Find<ListView>(tc.TabPages[1]), "x");
			Assert.Equal(sName, DevStudioHost.Find<ListView>(tc.TabPages[0]).Items[0].Text);
			Toggle();

			SnippetFarm farm = SnippetFarm.Load(COMPANY, PRODUCT);
			Assert.Equal(2, farm.Count);
			Assert.Equal(sName, farm[0][0].Name);
			Assert.Equal(sCode, farm[0][0].Code);
			// "..." is appended even to a name shorter than 100 characters.
			Assert.Equal("x...", farm[1][0].Name);

			Toggle();
			tc = DevStudioHost.Find<TabControl>(Window());
			Assert.Equal(new[] { farm[0].Name, farm[1].Name }, tc.TabPages.Cast<TabPage>().Select(tp => tp.Text));
			string sAsked = null;
			tc.SelectedIndex = 1;
			// The second store is named "Store 2", and answering Yes deletes it.
			DevStudioHost.Answer(() => tc.ContextMenu.MenuItems[1].PerformClick(), DevStudioHost.MessageBox(s => sAsked = s, DialogResult.Yes));	// Delete Store
			Assert.Equal("Really delete store 'Store 2' with its snippets?", sAsked);
			Toggle();
			// The deletion reaches the file only when the window closes.
			Assert.Equal(1, SnippetFarm.Load(COMPANY, PRODUCT).Count);
		}

		[Fact]
		public void PageEditsRenamesAndDeletesTheSelectedSnippet()
		{
			Toggle();
			ListView lv = DevStudioHost.Find<ListView>(Window());
			Drop(lv, "int a;");
			Drop(lv, "int b;");
			Drop(lv, "int c;");

			lv.Items[0].Selected = true;
			// Shift+Enter on the selected item opens the edit form, filled with the snippet's name
			// and code.
			DevStudioHost.Answer(() => Raise(lv, "OnKeyUp", new KeyEventArgs(Keys.Enter | Keys.Shift)), frm =>
			{
				Assert.Equal("int a;...", DevStudioHost.Find<TextBox>(frm, "tName").Text);
				Assert.Equal("int a;", DevStudioHost.Find<TextBox>(frm, "tData").Text);
				DevStudioHost.Find<TextBox>(frm, "tName").Text = "a";
				DevStudioHost.Find<TextBox>(frm, "tData").Text = "int a = 0;";
				DevStudioHost.Click(frm, "btnOK");
			});
			// The event is raised without the control's own label edit, so the item text stays
			// "int b;..." while the store records "b".
			Raise(lv, "OnAfterLabelEdit", new LabelEditEventArgs(1, "b"));	// what F2's label edit ends in
			lv.Items[2].Selected = true;
			string sAsked = null;
			DevStudioHost.Answer(() => Raise(lv, "OnKeyUp", new KeyEventArgs(Keys.Delete)), DevStudioHost.MessageBox(s => sAsked = s, DialogResult.Yes));
			Assert.Equal("Really delete selected snippet?", sAsked);
			Assert.Equal(new[] { "a", "int b;..." }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
			Toggle();

			SnippetStore st = SnippetFarm.Load(COMPANY, PRODUCT)[0];
			Assert.Equal(new[] { "a", "b" }, new[] { st[0].Name, st[1].Name });
			Assert.Equal(new[] { "int a = 0;", "int b;" }, new[] { st[0].Code, st[1].Code });
		}

		[Fact]
		public void LoadGivesNullForNoFileAndTheWindowRefusesAFileOfAnotherType()
		{
			// With no file, Load gives null rather than a new farm.
			Assert.Null(SnippetFarm.Load(COMPANY, PRODUCT));

			// The file holds a serialized Version, a type the window refuses with a message and
			// then shows no window.
			using (FileStream fs = File.Create(m_sFile))
				new BinaryFormatter().Serialize(fs, new Version(1, 2));
			string sMessage = null;
			Toggle(DevStudioHost.MessageBox(s => sMessage = s));
			Assert.Equal("Type System.Version is not allowed in a snippet file.", sMessage);
			Assert.Null(Window());
		}
	}
}
