// Stand-in for the account sign-in service: it gives the account written in the text file that
// FENRERA_ACCOUNT_FILE names (lines account=, name=, picture=, token=); no file, no account.
using System;
using System.Collections.Generic;
using System.IO;

internal class AccountService
{
	public string AccountName, DisplayName, Picture, Token;

	static Dictionary<string, string> ReadFile(string variable)
	{
		string file = Environment.GetEnvironmentVariable(variable);
		if (string.IsNullOrEmpty(file) || !File.Exists(file))
		{
			return null;
		}
		var values = new Dictionary<string, string>();
		foreach (string line in File.ReadAllLines(file))
		{
			int equals = line.IndexOf('=');
			if (equals > 0)
			{
				values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
			}
		}
		return values;
	}

	/// <summary>
	/// The account the user signs in with, or null when there is none.
	/// </summary>
	public static AccountService RequestAccount()
	{
		Dictionary<string, string> values = ReadFile("FENRERA_ACCOUNT_FILE");
		string account;
		if (values == null || !values.TryGetValue("account", out account))
		{
			return null;
		}
		string name, picture, token;
		values.TryGetValue("name", out name);
		values.TryGetValue("picture", out picture);
		values.TryGetValue("token", out token);
		return new AccountService { AccountName = account, DisplayName = name ?? "", Picture = picture ?? "", Token = token ?? "" };
	}
}
