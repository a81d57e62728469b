using System;

namespace SnippetManager
{
	/// <summary>
	/// Single snippet representation.
	/// </summary>
	[Serializable]
	public class Snippet
	{
		/// <summary>
		/// Name and Code are the only fields; both are strings, which SnippetBinder must allow for
		/// Load to succeed.
		/// </summary>
		private string SnippetName;
		private string SnippetCode;
		public Snippet(string Name, string Code)
		{
			SnippetName = Name;
			SnippetCode = Code;
		}
		public string Name
		{
			get	{return SnippetName;}
			set {SnippetName = value;}
		}
		public string Code
		{
			get	{return SnippetCode;}
			set {SnippetCode = value;}
		}
	}

	/// <summary>
	/// Store. Consists of single snippets.
	/// </summary>
	[Serializable]
	public class SnippetStore
	{
		/// <summary>
		/// Snippets stay in insertion order. SnippetPage relies on snippet i matching list item i.
		/// </summary>
		private string StoreName;
		private System.Collections.ArrayList Store;
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Name">Name of the store.</param>
		public SnippetStore(string Name)
		{
			StoreName = Name;
			Store = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Gets or sets the store's name.
		/// </summary>
		public string Name
		{
			get {return StoreName;}
			set {StoreName = value;}
		}

		/// <summary>
		/// Add a snippet to the store.
		/// </summary>
		/// <param name="sn">snippet to add.</param>
		/// <returns></returns>
		public int Add(Snippet sn)
		{
			// Returns the new snippet's index, which is Count before the call.
			return Store.Add(sn);
		}
		/// <summary>
		/// Gets the number of snippets.
		/// </summary>
		public int Count {get {return Store.Count;}}

		/// <summary>
		/// Clears the content.
		/// </summary>
		public void Clear()
		{
			Store.Clear();
		}

		/// <summary>
		/// Gets a snippet.
		/// </summary>
		public Snippet this[int Index]
		{
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the ArrayList.
			get {return (Snippet)Store[Index];}
		}

		/// <summary>
		/// Removes a snippet.
		/// </summary>
		public void RemoveAt(int Index)
		{
			Store.RemoveAt(Index);
		}
	}

	/// <summary>
	/// A farm is an accumulation of store objects.
	/// </summary>
	[Serializable]
	public class SnippetFarm
	{
		/// <summary>
		/// Store order matches the tab order in SnippetWindow, so index i names both.
		/// </summary>
		System.Collections.ArrayList stores;
		string FarmName;

		/// <summary>
		/// Constructor
		/// </summary>
		public SnippetFarm(string Name)
		{
			FarmName = Name;
			stores = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Gets or sets the farm's name.
		/// </summary>
		public string Name
		{
			get {return FarmName;}
			set {FarmName = value;}
		}

		/// <summary>
		/// Adds a store to the farm.
		/// </summary>
		/// <param name="st">Store to add.</param>
		/// <returns></returns>
		public int Add(SnippetStore st)
		{
			return stores.Add(st);
		}

		/// <summary>
		/// Gets the number of stores.
		/// </summary>
		public int Count
		{
			get {return stores.Count;}
		}

		/// <summary>
		/// Clears the content.
		/// </summary>
		public void Clear()
		{
			stores.Clear();
		}

		/// <summary>
		/// Gets a store object.
		/// </summary>
		public SnippetStore this[int Index]
		{
			get {return (SnippetStore)stores[Index];}
		}

		/// <summary>
		/// Removes a store object from the farm.
		/// </summary>
		/// <param name="Index"></param>
		public void RemoveAt(int Index)
		{
			stores.RemoveAt(Index);
		}

		/// <summary>
		/// Saves the farm to file.
		/// </summary>
		/// <param name="farm">the objects to store</param>
		/// <param name="Manufacturer">gets the manufacturer name from assembly</param>
		/// <param name="AppName">gets the application name from assembly</param>
		public static void Save(SnippetFarm farm, string Manufacturer, string AppName)
		{
			// FileShare.None keeps other readers and writers out until the farm is fully written.
			using (System.IO.FileStream fs = new System.IO.FileStream(GetFilename(Manufacturer, AppName),
					   System.IO.FileMode.OpenOrCreate,
					   System.IO.FileAccess.Write,
					   System.IO.FileShare.None))
			{
				// Construct a BinaryFormatter and use it 
				// to serialize the data to the stream.
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
					new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				f.Serialize(fs, farm);
			}
		}

		/// <summary>
		/// Loads the farm from file.
		/// </summary>
		/// <param name="Manufacturer">gets the manufacturer name from assembly</param>
		/// <param name="AppName">gets the application name from assembly</param>
		/// <returns></returns>
		public static SnippetFarm Load(string Manufacturer, string AppName)
		{
			System.IO.FileStream fs = null;
			try
			{
				// Construct a BinaryFormatter and use it to deserialize the data from the stream.
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
					new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// Only types the binder lists may appear in the file. Any other type throws
				// SerializationException, which is not caught here and reaches the caller.
				f.Binder = new SnippetBinder();
				// Hooked before Deserialize so that a file naming this assembly with another
				// version in its full name still binds to the loaded assembly.
				System.Threading.Thread.GetDomain().AssemblyResolve +=
					new ResolveEventHandler(ResolveAssemblyHandler);
				fs = new System.IO.FileStream(GetFilename(Manufacturer, AppName), 
					System.IO.FileMode.Open, 
					System.IO.FileAccess.Read,
					System.IO.FileShare.Read);
				return (SnippetFarm)f.Deserialize(fs);
			}
			catch (System.IO.FileNotFoundException)
			{
				// Only a missing file yields null, which callers treat as "no farm yet". Every
				// other failure propagates.
				return null;
			}
			finally
			{
				// make sure we close the stream, otherwise it will harass us forever
				if (fs != null) fs.Close();
				// A new delegate to the same static method compares equal, so this removes the
				// handler added above and it does not stay hooked between loads.
				System.Threading.Thread.GetDomain().AssemblyResolve -=
					new ResolveEventHandler(ResolveAssemblyHandler);
			}
		}

		/// <summary>
		/// Restricts deserialization to the types a snippet file consists of.
		/// </summary>
		private sealed class SnippetBinder : System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// Matches on the type name only; assemblyName is not checked. Returning null leaves
			/// the binding to the formatter. Adding a field of any other type to the snippet
			/// classes means adding its type name here, or every Load throws.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				switch (typeName)
				{
					case "SnippetManager.SnippetFarm":
					case "SnippetManager.SnippetStore":
					case "SnippetManager.Snippet":
					case "System.Collections.ArrayList":
					// ArrayList keeps its items in an Object[], so both entries are needed to read
					// the store lists.
					case "System.Object[]":
					case "System.String":
						return null;
				}
				throw new System.Runtime.Serialization.SerializationException(
					string.Format("Type {0} is not allowed in a snippet file.", typeName));
			}
		}

		/// <summary>
		/// Calculates the filename.
		/// </summary>
		/// <param name="Manufacturer">gets the manufacturer name from assembly</param>
		/// <param name="AppName">gets the application name from assembly</param>
		/// <returns></returns>
		public static string GetFilename(string Manufacturer, string AppName)
		{
			// The file is ApplicationData\Manufacturer\AppName\Snippets.dat. The directory is
			// created when missing, so even Load leaves it behind.
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(
				System.IO.Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
				Manufacturer, 
				AppName));
			if (!di.Exists)
				di.Create();
			return System.IO.Path.Combine(di.FullName, "Snippets.dat");
		}

		/// <summary>
		/// Subroutine for resolving assemblies (e.g. in AppDomain).
		/// Compares assembly names without version token and assumes, 
		/// that the versions compatible.
		/// </summary>
		private static System.Reflection.Assembly ResolveAssemblyHandler(object sender, 
			ResolveEventArgs args)
		{
			if (CompareAssemblyNames(args.Name, typeof (SnippetFarm).Assembly.FullName))
				return typeof (SnippetFarm).Assembly;
			else
				return null;
		}

		/// <summary>
		/// Compares to assembly names without version token.
		/// </summary>
		private static bool CompareAssemblyNames(string AsmName1, string AsmName2)
		{
			// Both names must have the form "Name, Version=…, Culture=…, PublicKeyToken=…". Name
			// must be \w+ only, so a name containing a dot or lacking any part fails to match, and
			// the result is false.
			System.Text.RegularExpressions.Match m1 = 
				System.Text.RegularExpressions.Regex.Match(AsmName1,
				@"^(?'Name'\w+)\s*,\s*Version\s*=\s*(?'Version'[\d\.]+)\s*,\s*Culture\s*=\s*(?'Culture'\w+)\s*,\s*PublicKeyToken\s*=\s*(?'Token'.*)", 
				System.Text.RegularExpressions.RegexOptions.Singleline);
			System.Text.RegularExpressions.Match m2 = 
				System.Text.RegularExpressions.Regex.Match(AsmName2,
				@"^(?'Name'\w+)\s*,\s*Version\s*=\s*(?'Version'[\d\.]+)\s*,\s*Culture\s*=\s*(?'Culture'\w+)\s*,\s*PublicKeyToken\s*=\s*(?'Token'.*)", 
				System.Text.RegularExpressions.RegexOptions.Singleline);
			// Only the Name group is compared; version, culture and token are ignored.
			return (m1.Success && m2.Success && m1.Result("${Name}") == m2.Result("${Name}"));
		}
	}
}
