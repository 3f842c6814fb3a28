namespace main
{
	using System;
	using System.IO;
	using System.Reflection;
	using data;
	using game;

	/// <summary>
	/// One byte block of a game save (a SAVEB_* section): the instance fields of objects, in
	/// declaration order, of the kinds a save can hold: numbers, flags, strings, their arrays and a
	/// game data (kept as its uid). Fields of other kinds (forms, lists, images) are left out, on
	/// writing and on reading alike.
	/// </summary>
	public class SaveBlock
	{
		private const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private MemoryStream mem_;
		private BinaryWriter w_;
		private BinaryReader r_;

		/// <summary>A block to write.</summary>
		public SaveBlock()
		{
			mem_ = new MemoryStream();
			w_ = new BinaryWriter(mem_);
		}

		/// <summary>A block to read back.</summary>
		public SaveBlock(byte[] bytes)
		{
			r_ = new BinaryReader(new MemoryStream(bytes ?? new byte[0]));
		}

		public byte[] ToBytes()
		{
			w_.Flush();
			return mem_.ToArray();
		}

		/// <summary>Whether the block has been read to its end (an empty block is at its end).</summary>
		public bool IsEnd()
		{
			return r_.BaseStream.Position >= r_.BaseStream.Length;
		}

		/// <summary>Writes the saveable fields of each object of the table.</summary>
		public void WriteAll(object[] objs)
		{
			w_.Write(objs.Length);
			foreach (object obj in objs) {
				WriteObject(obj);
			}
		}

		/// <summary>
		/// Reads the fields back into the table's objects, as many as both hold (a table is the
		/// last thing of its block, so what it holds beyond is left unread).
		/// </summary>
		public void ReadAll(object[] objs)
		{
			int n = r_.ReadInt32();
			for (int i = 0; i < n && i < objs.Length; i++) {
				ReadObject(objs[i]);
			}
		}

		public void WriteObject(object obj)
		{
			foreach (FieldInfo f in Fields(obj.GetType())) {
				WriteValue(f.FieldType, f.GetValue(obj));
			}
		}

		public void ReadObject(object obj)
		{
			foreach (FieldInfo f in Fields(obj.GetType())) {
				f.SetValue(obj, ReadValue(f.FieldType));
			}
		}

		public void WriteValue(Type t, object v)
		{
			if (t == typeof(int)) { w_.Write((int)v); }
			else if (t == typeof(long)) { w_.Write((long)v); }
			else if (t == typeof(bool)) { w_.Write((bool)v); }
			else if (t == typeof(float)) { w_.Write((float)v); }
			else if (t == typeof(string)) {
				w_.Write(v != null);
				if (v != null) { w_.Write((string)v); }
			}
			else if (t == typeof(GameData)) {
				w_.Write(v == null ? -1 : ((GameData)v).uid_);
			}
			else {
				Array a = (Array)v;
				w_.Write(a == null ? -1 : a.Length);
				if (a != null) {
					for (int i = 0; i < a.Length; i++) {
						WriteValue(t.GetElementType(), a.GetValue(i));
					}
				}
			}
		}

		public object ReadValue(Type t)
		{
			if (t == typeof(int)) { return r_.ReadInt32(); }
			if (t == typeof(long)) { return r_.ReadInt64(); }
			if (t == typeof(bool)) { return r_.ReadBoolean(); }
			if (t == typeof(float)) { return r_.ReadSingle(); }
			if (t == typeof(string)) { return r_.ReadBoolean() ? r_.ReadString() : null; }
			if (t == typeof(GameData)) { return GameDataOfUid(r_.ReadInt32()); }
			int n = r_.ReadInt32();
			if (n < 0) {
				return null;
			}
			Array a = Array.CreateInstance(t.GetElementType(), n);
			for (int i = 0; i < n; i++) {
				a.SetValue(ReadValue(t.GetElementType()), i);
			}
			return a;
		}

		/// <summary>The game data of the player's list with the uid, or null.</summary>
		private static GameData GameDataOfUid(int uid)
		{
			java.util.Vector list = UserData.GetInstance().gameDataList_;
			for (int i = 0; i < list.Size(); i++) {
				GameData gameData = (GameData)list.ElementAt(i);
				if (gameData.uid_ == uid) {
					return gameData;
				}
			}
			return null;
		}

		private static bool IsSaveable(Type t)
		{
			if (t == typeof(int) || t == typeof(long) || t == typeof(bool) || t == typeof(float)
				|| t == typeof(string) || t == typeof(GameData)) {
				return true;
			}
			return t.IsArray && t.GetElementType() != typeof(GameData) && IsSaveable(t.GetElementType());
		}

		private static System.Collections.Generic.List<FieldInfo> Fields(Type type)
		{
			var list = new System.Collections.Generic.List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(FIELDS)) {
					if (!f.IsInitOnly && IsSaveable(f.FieldType)) {
						list.Add(f);
					}
				}
			}
			return list;
		}
	}
}
