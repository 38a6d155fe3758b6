using System;
using System.IO;
using Google.Protobuf;
using Il2CppDummyDll;

/// <summary>
/// Record repository kept in a folder on this machine, one file a record:
/// {folder}/{room}/{subroom}/{kind}.rec, a layout byte then the saved data. Opening walks the
/// folder tree and reads the records back. Without a folder the records stay in memory.
/// </summary>
[Token(Token = "0x20000EB")]
internal partial class TreeWalker : TreeNodeBase, IRecordRepository
{
	private readonly string folder;

	public TreeWalker(string folder)
	{
		this.folder = folder;
		if (folder == null || !Directory.Exists(folder))
		{
			return;
		}
		foreach (string file in Directory.EnumerateFiles(folder, "*.rec", SearchOption.AllDirectories))
		{
			string subRoomFolder = Path.GetDirectoryName(file);
			if (long.TryParse(Path.GetFileName(Path.GetDirectoryName(subRoomFolder)), out long roomId)
				&& long.TryParse(Path.GetFileName(subRoomFolder), out long subRoomId)
				&& Enum.TryParse(Path.GetFileNameWithoutExtension(file), out AutosaveKind kind))
			{
				byte[] bytes = File.ReadAllBytes(file);
				var result = new SearchResult(ByteString.CopyFrom(bytes, 1, bytes.Length - 1));
				Keep(roomId, subRoomId, kind, new RoomSnapshot(roomId, subRoomId, result, (FileLayoutKind)bytes[0], File.GetLastWriteTimeUtc(file)));
			}
		}
	}

	public override FileLayoutKind Layout => FileLayoutKind.BETTER_FILE_LAYOUT;

	private string PathOf(long roomId, long subRoomId)
	{
		return Path.Combine(folder, roomId.ToString(), subRoomId.ToString());
	}

	protected override void OnStored(long roomId, long subRoomId, AutosaveKind kind, SearchResult searchResult)
	{
		if (folder == null)
		{
			return;
		}
		string path = PathOf(roomId, subRoomId);
		Directory.CreateDirectory(path);
		byte[] data = searchResult.Data?.ToByteArray() ?? new byte[0];
		byte[] bytes = new byte[data.Length + 1];
		bytes[0] = (byte)Layout;
		data.CopyTo(bytes, 1);
		File.WriteAllBytes(Path.Combine(path, kind + ".rec"), bytes);
	}

	public override void Remove(long roomId, long subRoomId)
	{
		base.Remove(roomId, subRoomId);
		if (folder != null && Directory.Exists(PathOf(roomId, subRoomId)))
		{
			Directory.Delete(PathOf(roomId, subRoomId), true);
		}
	}
}
