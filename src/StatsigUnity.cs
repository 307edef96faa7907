using System.Collections.Generic;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

public class ResponseEnvelope
{
	private static ResponseEnvelope defaultInstance;

	/// <summary>
	/// Code in the same assembly can set this, but only this class can read it.
	/// </summary>
	internal string Label { private get; set; }

	public Dictionary<string, JToken> Metadata { get; internal set; }

	public string Summary { get; internal set; }

	public List<Dictionary<string, string>> Records { get; internal set; }

	public List<string> Names { get; internal set; }

	public bool IsActive { get; internal set; }

	public bool IsLoaded { get; internal set; }

	/// <summary>
	/// This always returns null, so every caller has to check for null before using the result.
	/// </summary>
	public static ResponseEnvelope Default
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// The [Optional] attribute lets callers leave out defaultValue. If they do, it is default(T).
	/// </summary>
	public T GetValue<T>(string key, [Optional] T defaultValue)
	{
		return default(T);
	}

	/// <summary>
	/// This returns null for any input, so callers must not dereference the result without a check.
	/// </summary>
	internal static ResponseEnvelope Parse(string name, JObject json)
	{
		return null;
	}
}

public static class ServiceDefaults
{
	internal static string DefaultHost;

	internal static string DefaultPath;
}

public class RequestContext
{
	public bool IsSuccess { get; }

	public string Caption { get; }

	public List<Dictionary<string, string>> Items { get; }

	/// <summary>
	/// This returns null, so code that reads IsSuccess or Items from the result needs a null check
	/// first.
	/// </summary>
	internal static RequestContext Build(string caption, JObject json)
	{
		return null;
	}
}

internal static class ClientSettings
{
	public static string ClientName;

	public static int MaxRetries;

	public static int TimeoutSeconds;

	public static int PageSize;

	public static int BatchSize;

	public static int RetryDelay;

	public static string LogPrefix;

	public static string DefaultLocale;

	public static string FallbackLocale;
}

public class UserProfile
{
	internal Dictionary<string, string> Headers;

	internal Dictionary<string, object> Attributes;

	internal Dictionary<string, object> Settings;

	internal Dictionary<string, string> Preferences;

	internal Dictionary<string, string> Tags;

	public string UserName
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public string Password
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public string Email
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public string Address
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public string PhoneNumber
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public string City
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public string Country
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	/// <summary>
	/// This yields null rather than an empty dictionary, so enumerate it only after a null check.
	/// </summary>
	public Dictionary<string, object> ExtraValues
	{
		get
		{
			return null;
		}
	}

	public Dictionary<string, object> Properties
	{
		get
		{
			return null;
		}
	}

	public Dictionary<string, string> Labels
	{
		get
		{
			return null;
		}
	}

	public void SetAttribute(string key, object value)
	{
	}

	public void AddHeader(string name, string value)
	{
	}

	internal UserProfile Clone()
	{
		return null;
	}

	/// <summary>
	/// The returned payload can be null, whether full is true or false.
	/// </summary>
	internal Dictionary<string, object> BuildPayload(bool full)
	{
		return null;
	}
}
