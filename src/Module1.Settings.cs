using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
	internal static unsafe FenreraGlobalSetting* globalSetting;

	// No caller, name or comment shows what buv counts: it stays 0.
	internal static int buv;

	internal static string SettingsFolder
	{
		get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FenreraHub"); }
	}

	/// <summary>
	/// Loads the settings block from its file, or starts a fresh one with max concurrent streams 1.
	/// A hub id is made once, at +167 beside the hub name at +37.
	/// </summary>
	internal static unsafe void LoadGlobalSetting()
	{
		if (globalSetting == null)
		{
			globalSetting = (FenreraGlobalSetting*)@new((uint)sizeof(FenreraGlobalSetting));
		}
		byte[] data = new byte[sizeof(FenreraGlobalSetting)];
		string file = Path.Combine(SettingsFolder, "settings.bin");
		bool saved = File.Exists(file);
		if (saved)
		{
			byte[] stored = File.ReadAllBytes(file);
			Array.Copy(stored, data, Math.Min(stored.Length, data.Length));
		}
		Marshal.Copy(data, 0, (IntPtr)globalSetting, data.Length);
		if (!saved)
		{
			SetMaxConcurrentStreams(1);
		}
		if (*((sbyte*)globalSetting + 167) == 0)
		{
			SetGlobalSettingText((sbyte*)globalSetting + 167, Guid.NewGuid().ToString("N"), 130);
		}
	}

	internal static unsafe void SaveGlobalSetting()
	{
		byte[] data = new byte[sizeof(FenreraGlobalSetting)];
		Marshal.Copy((IntPtr)globalSetting, data, 0, data.Length);
		Directory.CreateDirectory(SettingsFolder);
		File.WriteAllBytes(Path.Combine(SettingsFolder, "settings.bin"), data);
	}

	/// <summary>
	/// Writes text into a field of the settings block, cut to size - 1 bytes and zero-terminated.
	/// </summary>
	internal static unsafe void SetGlobalSettingText(sbyte* field, string text, int size)
	{
		byte[] bytes = Encoding.Default.GetBytes(text);
		int length = Math.Min(bytes.Length, size - 1);
		Marshal.Copy(bytes, 0, (IntPtr)field, length);
		field[length] = 0;
	}

	/// <summary>
	/// A zero-terminated copy of text on the native heap; the caller deletes it.
	/// </summary>
	internal static unsafe sbyte* AllocateNativeText(string text)
	{
		byte[] bytes = Encoding.Default.GetBytes(text);
		sbyte* copy = (sbyte*)malloc((uint)bytes.Length + 1);
		Marshal.Copy(bytes, 0, (IntPtr)copy, bytes.Length);
		return copy;
	}

	internal static unsafe string GetHubName()
	{
		sbyte* name = (sbyte*)malloc(130u);
		CopyHubName(name);
		string text = new string(name);
		delete(name);
		return text;
	}

	internal static unsafe void SetHubName(string name)
	{
		SetGlobalSettingText((sbyte*)globalSetting + 37, name, 130);
	}

	internal static string[] LoadSharedFolders()
	{
		string file = Path.Combine(SettingsFolder, "folders.txt");
		return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
	}

	internal static void SaveSharedFolders(IEnumerable<string> folders)
	{
		Directory.CreateDirectory(SettingsFolder);
		File.WriteAllLines(Path.Combine(SettingsFolder, "folders.txt"), folders);
	}
}
