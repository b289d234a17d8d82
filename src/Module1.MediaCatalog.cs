using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	static readonly string[] audioTypes = { ".mp3", ".m4a", ".aac", ".wav", ".flac", ".ogg", ".wma" };
	static readonly string[] videoTypes = { ".mp4", ".m4v", ".mkv", ".avi", ".mov", ".wmv", ".3gp" };
	static readonly string[] pictureTypes = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };
	// The std::string fields of fenrera.FenreraMediaItem, as the media item text setters place them.
	static readonly int[] mediaItemStrings = { 32, 60, 88, 116, 168, 196, 224 };

	static string GetMediaType(string file)
	{
		string extension = Path.GetExtension(file).ToLowerInvariant();
		if (Array.IndexOf(audioTypes, extension) >= 0)
		{
			return "audio";
		}
		if (Array.IndexOf(videoTypes, extension) >= 0)
		{
			return "video";
		}
		return Array.IndexOf(pictureTypes, extension) >= 0 ? "picture" : null;
	}

	/// <summary>
	/// Walks the shared folders and makes the media files found the catalog: path (+32), name
	/// (+60), type (+88) and size (+12) of each. Progress goes to ui through a gcroot.
	/// </summary>
	internal static unsafe void ScanSharedFolders(string[] folders, FenreraProgressUI ui)
	{
		lock (scanLock)
		{
			FenreraProgressUIRoot* progress = (FenreraProgressUIRoot*)@new((uint)sizeof(FenreraProgressUIRoot));
			*(int*)progress = (int)GCHandle.ToIntPtr(GCHandle.Alloc(ui));
			std.@string* message = NewString("");
			var items = new List<IntPtr>();
			foreach (string folder in folders)
			{
				if (!Directory.Exists(folder))
				{
					continue;
				}
				foreach (string file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
				{
					string type = GetMediaType(file);
					if (type == null)
					{
						continue;
					}
					fenrera.FenreraMediaItem* item = (fenrera.FenreraMediaItem*)@new((uint)sizeof(fenrera.FenreraMediaItem));
					foreach (int offset in mediaItemStrings)
					{
						ConstructString((std.@string*)((byte*)item + offset));
					}
					MarshalString(Path.GetFileName(file), message);
					SetMediaItemName(item, message);
					MarshalString(type, message);
					SetMediaItemType(item, message);
					SetMediaItemSize(item, (int)new FileInfo(file).Length);
					MarshalString(file, message);
					SetMediaItemPath(item, message);
					items.Add((IntPtr)item);
					GetProgressUI(progress).OnMessage(FenreraProgressUI.MSG_HINT_SCANNING, message);
				}
			}
			LockMutex(CatalogMutex);
			var old = new List<IntPtr>(mediaCatalog);
			mediaCatalog.Clear();
			mediaCatalog.AddRange(items);
			UnlockMutex(CatalogMutex);
			foreach (IntPtr item in old)
			{
				foreach (int offset in mediaItemStrings)
				{
					DestroyString((std.@string*)((byte*)item + offset));
				}
				delete((void*)item);
			}
			GetProgressUI(progress).OnFinish(items.Count);
			DeleteString(message);
			FreeGcRoot(progress);
			delete(progress);
		}
	}

	internal static unsafe bool IsInMediaCatalog(std.@string* path)
	{
		LockMutex(CatalogMutex);
		try
		{
			foreach (IntPtr item in mediaCatalog)
			{
				if (StringEquals((std.@string*)((byte*)item + 32), path))
				{
					return true;
				}
			}
			return false;
		}
		finally
		{
			UnlockMutex(CatalogMutex);
		}
	}

	/// <summary>
	/// Serves a device's request for a file: only a catalog file, to the linked account's own
	/// devices or, when GetAllowFriendAccess() allows, a friend's, and no more than GetMaxConcurrentStreams() streams at once.
	/// </summary>
	internal static unsafe void ServeFileRequest(cricket.FenreraMediaStreamSessionClient* self, std.@string* device, std.@string* path, int seconds)
	{
		FenreraCoreClient* client = (FenreraCoreClient*)*(int*)self;
		TalkSession session = GetTalkSession(client);
		sbyte* slash = AllocateNativeText("/");
		std.@string* user = ConstructString((std.@string*)@new((uint)sizeof(std.@string)), device, 0u, FindString(device, slash, 0u, 1u));
		delete(slash);
		string refusal = null;
		_FenreraStreamingDevice* entry = null;
		if (!IsInMediaCatalog(path))
		{
			refusal = "not shared";
		}
		else if (!StringEquals(user, GetAccountName()) && !GetAllowFriendAccess())
		{
			refusal = "friend access is off";
		}
		else
		{
			LockMutex(CatalogMutex);
			if (streamingDevices.Count >= GetMaxConcurrentStreams())
			{
				refusal = "too many streams";
			}
			else
			{
				entry = (_FenreraStreamingDevice*)@new((uint)sizeof(_FenreraStreamingDevice));
				ConstructString((std.@string*)entry, user);
				ConstructString((std.@string*)((byte*)entry + 28), device);
				ConstructString((std.@string*)((byte*)entry + 56), path);
				streamingDevices.Add((IntPtr)entry);
			}
			UnlockMutex(CatalogMutex);
		}
		DeleteString(user);
		if (refusal != null)
		{
			session.Refuse(device, path, refusal);
			return;
		}
		TalkStream stream = session.OpenStream(device, path, seconds);
		FenreraUI ui = GetJingleUI((FenreraJingleClientThread*)*(int*)((byte*)client + 92));
		ReportStreamingDevices(ui);
		IntPtr running = (IntPtr)entry;
		new Thread(() => StreamFile((_FenreraStreamingDevice*)running, stream, ui)) { IsBackground = true }.Start();
	}

	static unsafe void StreamFile(_FenreraStreamingDevice* entry, TalkStream stream, FenreraUI ui)
	{
		byte[] chunk = new byte[65536];
		byte* buffer = (byte*)malloc((uint)chunk.Length);
		using (FileStream file = File.OpenRead(new string(StringData((std.@string*)((byte*)entry + 56)))))
		{
			int read;
			while ((read = file.Read(chunk, 0, chunk.Length)) > 0)
			{
				Marshal.Copy(chunk, 0, (IntPtr)buffer, read);
				stream.Write(buffer, read);
			}
		}
		free(buffer);
		stream.Close();
		LockMutex(CatalogMutex);
		streamingDevices.Remove((IntPtr)entry);
		UnlockMutex(CatalogMutex);
		for (int offset = 0; offset <= 56; offset += 28)
		{
			DestroyString((std.@string*)((byte*)entry + offset));
		}
		delete(entry);
		ReportStreamingDevices(ui);
	}

	/// <summary>
	/// Hands the running streams to the window; the entries stay valid until it returns.
	/// </summary>
	static unsafe void ReportStreamingDevices(FenreraUI ui)
	{
		LockMutex(CatalogMutex);
		try
		{
			var devices = new _FenreraStreamingDevice*[streamingDevices.Count];
			for (int i = 0; i < devices.Length; i++)
			{
				devices[i] = (_FenreraStreamingDevice*)streamingDevices[i];
			}
			ui.OnRemoteDeviceActivity(devices);
		}
		finally
		{
			UnlockMutex(CatalogMutex);
		}
	}
}
