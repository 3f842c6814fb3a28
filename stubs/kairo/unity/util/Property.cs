// Stand-in for the maker's framework (kairo.unity.util), which cannot be had: a small working replacement
// written from this program's calls, holding only the members it uses.
namespace kairo.unity.util
{
	using System.IO;
	/// <summary>
	/// A save record: ints, longs, strings and byte blocks, each group sized by its count. It is
	/// written to and read from one record of a record store, a file in the host's save folder.
	/// </summary>
	public class Property
	{
		/// <summary>The host's save folder.</summary>
		public static string saveDir_ = "save";
		public int[] ints;
		public long[] lngs;
		public string[] strs;
		public byte[][] bytes;

		public Property(int intNum, int lngNum, int strNum, int byteNum)
		{
			ints = new int[intNum];
			lngs = new long[lngNum];
			strs = new string[strNum];
			for (int i = 0; i < strNum; i++) {
				strs[i] = "";
			}
			bytes = new byte[byteNum][];
			for (int i = 0; i < byteNum; i++) {
				bytes[i] = new byte[0];
			}
		}
		private static string FileOf(int store, int record)
		{
			return Path.Combine(saveDir_, "rs" + store + "_" + record + ".dat");
		}
		/// <summary>Writes the record. False when the file cannot be written.</summary>
		public bool Save(int store, int record)
		{
			try {
				Directory.CreateDirectory(saveDir_);
				using (BinaryWriter w = new BinaryWriter(File.Create(FileOf(store, record)))) {
					w.Write(ints.Length);
					foreach (int v in ints) { w.Write(v); }
					w.Write(lngs.Length);
					foreach (long v in lngs) { w.Write(v); }
					w.Write(strs.Length);
					foreach (string v in strs) { w.Write(v ?? ""); }
					w.Write(bytes.Length);
					foreach (byte[] v in bytes) {
						byte[] b = v ?? new byte[0];
						w.Write(b.Length);
						w.Write(b);
					}
				}
				return true;
			} catch (IOException) {
				return false;
			}
		}
		/// <summary>
		/// Reads the record back. A group saved with more entries than this record holds keeps only
		/// the first ones. False, with the values untouched, when the record was never saved or
		/// cannot be read.
		/// </summary>
		public bool Load(int store, int record)
		{
			string file = FileOf(store, record);
			if (!File.Exists(file)) {
				return false;
			}
			try {
				using (BinaryReader r = new BinaryReader(File.OpenRead(file))) {
					int[] ints2 = (int[])ints.Clone();
					long[] lngs2 = (long[])lngs.Clone();
					string[] strs2 = (string[])strs.Clone();
					byte[][] bytes2 = (byte[][])bytes.Clone();
					int n = r.ReadInt32();
					for (int i = 0; i < n; i++) { int v = r.ReadInt32(); if (i < ints2.Length) ints2[i] = v; }
					n = r.ReadInt32();
					for (int i = 0; i < n; i++) { long v = r.ReadInt64(); if (i < lngs2.Length) lngs2[i] = v; }
					n = r.ReadInt32();
					for (int i = 0; i < n; i++) { string v = r.ReadString(); if (i < strs2.Length) strs2[i] = v; }
					n = r.ReadInt32();
					for (int i = 0; i < n; i++) { byte[] v = r.ReadBytes(r.ReadInt32()); if (i < bytes2.Length) bytes2[i] = v; }
					ints = ints2;
					lngs = lngs2;
					strs = strs2;
					bytes = bytes2;
				}
				return true;
			} catch (IOException) {
				return false;
			}
		}
	}
}
