// Stand-in for the update service: the latest version is the first line of the text file that
// FENRERA_UPDATE_FILE names; no file, no answer.
using System;
using System.IO;

internal static class UpdateService
{
	public static string GetLatestVersion()
	{
		string file = Environment.GetEnvironmentVariable("FENRERA_UPDATE_FILE");
		if (string.IsNullOrEmpty(file) || !File.Exists(file))
		{
			return null;
		}
		string[] lines = File.ReadAllLines(file);
		return lines.Length > 0 ? lines[0].Trim() : null;
	}
}
