// Stand-in for the maker's licence-key library (GSRegistration), written from CxRegistrationForm's calls: it stores no
// key and refuses every key, so the program stays unregistered and the licence check stays in force.
using System;

public class GSRegistration
{
	public static readonly DateTime MAX_EXPIRATION_DATE = DateTime.MaxValue;

	public GSRegistration(string registrationName)
	{
	}

	/// <summary>
	/// No key is stored: 1, unregistered.
	/// </summary>
	public int ValidateKey()
	{
		return 1;
	}

	/// <summary>
	/// Every key is refused: -1, invalid.
	/// </summary>
	public int ValidateKey(string key1, string key2)
	{
		return -1;
	}

	public string GetCurrentKeyValue(int index)
	{
		return null;
	}

	/// <summary>
	/// Twelve hex digits from the machine name; the form splits them into three parts of four.
	/// </summary>
	public string GetHardwareDependentKey()
	{
		return ((uint)Environment.MachineName.GetHashCode()).ToString("X12");
	}

	public void GetKeyProperties(string key1, string key2, out byte majorVersion, out DateTime expirationDate, out byte[] data)
	{
		majorVersion = 0;
		expirationDate = DateTime.MinValue;
		data = new byte[0];
	}

	/// <summary>
	/// Stores nothing: no key passes ValidateKey, so the form never gets here.
	/// </summary>
	public void Register(string key1, string key2)
	{
	}
}
